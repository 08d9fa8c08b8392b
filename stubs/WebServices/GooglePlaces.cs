// Stand-in for the Google Places API Text Search (maps.googleapis.com/maps/api/place/textsearch/json). Answers from the points of interest of the
// OpenStreetMap extract (amsterdam-dam.osm) and from the gazetteer: a place named in the query centres the search,
// the other words must each match a POI's name or kind; without such words the named places themselves are the
// results. POIs farther than "radius" (metres) from "location" are left out when no place is named.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace WebServices
{
    public class GooglePlaces : Service
    {
        public override string Prefix { get { return "maps.googleapis.com/maps/api/place/textsearch/json"; } }

        const string iconBase = "https://maps.gstatic.com/mapfiles/place_api/icons/v1/png_71/";
        static readonly string[] ignored = { "in", "near", "at", "the", "of", "around" };

        // Google's type list and icon for an OSM tag, first match wins.
        static readonly string[][] kinds =
        {
            new[] { "amenity", "restaurant", "restaurant,food", "restaurant" },
            new[] { "amenity", "cafe", "cafe,food", "cafe" },
            new[] { "amenity", "place_of_worship", "church,place_of_worship", "worship_general" },
            new[] { "tourism", "museum", "museum,tourist_attraction", "museum" },
            new[] { "tourism", "hotel", "lodging,hotel", "lodging" },
            new[] { "shop", "", "department_store,store,shopping", "shopping" },
            new[] { "railway", "station", "train_station,transit_station,station", "train" },
            new[] { "railway", "tram_stop", "transit_station,tram_stop", "bus" },
            new[] { "tourism", "attraction", "tourist_attraction,attraction,monument", "generic_business" },
        };

        class Hit { public string Name, Address, Icon; public string[] Types; public double Lat, Lon; public string Id; }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            if (string.IsNullOrEmpty(p_query["key"])) { reply(p_context, "REQUEST_DENIED", new List<Hit>(), "You must use an API key to authenticate each request to Google Maps Platform APIs."); return; }
            // Other Text Search parameters, such as type, language, opennow or pagetoken, are not
            // read here.
            string text = (p_query["query"] ?? "").ToLowerInvariant();
            if (text.Trim() == "") { reply(p_context, "INVALID_REQUEST", new List<Hit>(), ""); return; }
            double[] centre = latLon(p_query["location"]);
            double radius;
            if (!double.TryParse(p_query["radius"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out radius)) radius = 50000;

            List<Place> places = Gazetteer.Find(text);
            foreach (Place p in places) text = text.Replace(p.Name.ToLowerInvariant(), " ");
            string[] words = text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Where(w => !ignored.Contains(w)).ToArray();
            if (places.Count > 0) centre = new[] { places[0].Lat, places[0].Lon };

            List<Hit> hits = new List<Hit>();
            if (words.Length == 0)
                hits = places.Select(p => new Hit { Name = p.Name, Address = p.Name + ", " + p.Country, Icon = "geocode", Types = new[] { "locality", "political" },
                    Lat = p.Lat, Lon = p.Lon, Id = "gazetteer-" + p.Name.Replace(' ', '_') }).ToList();
            else
            {
                foreach (XElement node in Overpass.Extract.Elements("node").Where(n => Overpass.Tag(n, "name") != null))
                {
                    string[] kind = kinds.FirstOrDefault(k => Overpass.Tag(node, k[0]) != null && (k[1] == "" || Overpass.Tag(node, k[0]) == k[1]));
                    if (kind == null) continue;
                    string[] types = kind[2].Split(',').Concat(new[] { "point_of_interest", "establishment" }).ToArray();
                    string name = Overpass.Tag(node, "name");
                    if (!words.All(w => name.ToLowerInvariant().Contains(w) || types.Any(t => t.StartsWith(w.TrimEnd('s'))))) continue;
                    double lat = Overpass.Lat(node), lon = Overpass.Lon(node);
                    // Google treats location and radius only as a bias that favours nearby
                    // results. This stub drops POIs beyond the radius, and does so only when the
                    // query names no gazetteer place.
                    if (places.Count == 0 && centre != null && Gazetteer.Distance(centre[0], centre[1], lat, lon) > radius) continue;
                    Place town = Gazetteer.Nearest(lat, lon);
                    hits.Add(new Hit { Name = name, Address = nearestStreet(lat, lon) + ", " + town.PostalCode + " " + town.Name + ", " + town.Country,
                        Icon = kind[3], Types = types, Lat = lat, Lon = lon, Id = "osm-node-" + node.Attribute("id").Value });
                }
            }
            // Results are ordered by distance from the centre and all are returned at once. Google
            // ranks Text Search results by relevance and pages them, at most 20 per page with a
            // next_page_token, which this stub never sends.
            if (centre != null) hits = hits.OrderBy(h => Gazetteer.Distance(centre[0], centre[1], h.Lat, h.Lon)).ToList();
            reply(p_context, hits.Count == 0 ? "ZERO_RESULTS" : "OK", hits, null);
        }

        static string nearestStreet(double p_lat, double p_lon)
        {
            return Overpass.Extract.Elements("way").Where(w => Overpass.Tag(w, "highway") != null && Overpass.Tag(w, "name") != null)
                .SelectMany(w => w.Elements("nd").Select(nd => new { Way = w, Node = Overpass.Extract.Elements("node").First(n => n.Attribute("id").Value == nd.Attribute("ref").Value) }))
                .OrderBy(x => Gazetteer.Distance(p_lat, p_lon, Overpass.Lat(x.Node), Overpass.Lon(x.Node))).Select(x => Overpass.Tag(x.Way, "name")).First();
        }

        static void reply(HttpListenerContext p_context, string p_status, List<Hit> p_hits, string p_error)
        {
            StringBuilder json = new StringBuilder("{\n  \"html_attributions\" : [],\n  \"results\" : [");
            // business_status is always OPERATIONAL here, whereas Google reports each place's own
            // status.
            json.Append(string.Join(",", p_hits.Select(h => "\n    {\n      \"business_status\" : \"OPERATIONAL\",\n      \"formatted_address\" : " + quote(h.Address)
                + ",\n      \"geometry\" : { \"location\" : { \"lat\" : " + text(h.Lat) + ", \"lng\" : " + text(h.Lon) + " } },"
                + "\n      \"icon\" : " + quote(iconBase + h.Icon + "-71.png") + ",\n      \"name\" : " + quote(h.Name) + ",\n      \"place_id\" : " + quote(h.Id)
                + ",\n      \"types\" : [ " + string.Join(", ", h.Types.Select(quote)) + " ]\n    }")));
            json.Append("\n  ],\n" + (p_error != null ? "  \"error_message\" : " + quote(p_error) + ",\n" : "") + "  \"status\" : \"" + p_status + "\"\n}\n");
            Reply(p_context, "application/json; charset=UTF-8", json.ToString());
        }

        static double[] latLon(string p_text)
        {
            string[] f = (p_text ?? "").Split(',');
            double lat, lon;
            if (f.Length != 2 || !double.TryParse(f[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lat)
                || !double.TryParse(f[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lon)) return null;
            return new[] { lat, lon };
        }

        static string text(double p_value) { return p_value.ToString("0.#######", System.Globalization.CultureInfo.InvariantCulture); }

        static string quote(string p_text)
        {
            return "\"" + HttpUtility.JavaScriptStringEncode(p_text) + "\"";
        }
    }
}
