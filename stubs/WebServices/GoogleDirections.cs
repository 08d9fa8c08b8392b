// Stand-in for the Google Directions API, XML output (https://maps.googleapis.com/maps/api/directions/xml): GET with
// origin, destination, waypoints (lat,lng|lat,lng, optional), mode (driving, walking, bicycling), key. Answers
// DirectionsResponse XML: status, route/leg (duration/value in seconds, distance/value in metres, start/end
// locations) and route/overview_polyline/points (encoded polyline). The route comes from RoutePlanner.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace WebServices
{
    public class GoogleDirections : Service
    {
        public override string Prefix { get { return "maps.googleapis.com/maps/api/directions/xml"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            XElement response = new XElement("DirectionsResponse");
            List<string> stops = new List<string> { p_query["origin"] };
            if (!string.IsNullOrEmpty(p_query["waypoints"]))
                stops.AddRange(p_query["waypoints"].Split('|').Select(w => w.Replace("via:", "")));
            stops.Add(p_query["destination"]);
            // Stops must be lat,lng pairs; a place name or address, which Google would geocode,
            // gives null here and so INVALID_REQUEST.
            List<double[]> points = stops.Select(Gazetteer.LatLon).ToList();
            string mode = (p_query["mode"] ?? "driving").ToLowerInvariant();
            // Any non-empty key is accepted here, while Google rejects an unknown key with
            // REQUEST_DENIED; transit mode, which Google supports, is refused here as
            // INVALID_REQUEST.
            if (string.IsNullOrEmpty(p_query["key"]))
                response.Add(new XElement("status", "REQUEST_DENIED"), new XElement("error_message", "You must use an API key to authenticate each request to Google Maps Platform APIs."));
            else if (points.Contains(null) || !new[] { "driving", "walking", "bicycling" }.Contains(mode))
                response.Add(new XElement("status", "INVALID_REQUEST"));
            else
            {
                XElement route = new XElement("route", new XElement("summary", "Velmelix stand-in"));
                for (int l = 1; l < points.Count; l++)
                {
                    double m = RoutePlanner.Length(RoutePlanner.Route(points.GetRange(l - 1, 2), mode));
                    int s = RoutePlanner.Seconds(m, mode);
                    route.Add(new XElement("leg",
                        new XElement("duration", new XElement("value", s), new XElement("text", (s + 30) / 60 + " mins")),
                        new XElement("distance", new XElement("value", (int)m), new XElement("text", RoutePlanner.N(m / 1000) + " km")),
                        Location("start_location", points[l - 1]), Location("end_location", points[l])));
                }
                route.Add(new XElement("copyrights", "Map data ©2026"),
                    new XElement("overview_polyline", new XElement("points", RoutePlanner.EncodePolyline(RoutePlanner.Route(points, mode)))));
                response.Add(new XElement("status", "OK"), route);
            }
            Reply(p_context, "application/xml; charset=UTF-8", new XDocument(new XDeclaration("1.0", "UTF-8", null), response).Declaration + "\n" + response);
        }

        static XElement Location(string p_name, double[] p)
        {
            return new XElement(p_name, new XElement("lat", RoutePlanner.N(p[0])), new XElement("lng", RoutePlanner.N(p[1])));
        }
    }
}
