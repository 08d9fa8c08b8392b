// Stand-in for openrouteservice directions v2 (https://api.openrouteservice.org/v2/directions/{profile}): POST
// .../{profile}/geojson with {"coordinates":[[lon,lat],...]} and the key in the Authorization header, or GET
// .../{profile}?api_key=&start=lon,lat&end=lon,lat. Answers a GeoJSON FeatureCollection: one LineString feature
// with properties.summary (distance in metres, duration in seconds), segments (one per leg) and way_points.
// Errors as openrouteservice sends them: {"error":{"code":..,"message":..}}. The route comes from RoutePlanner.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServices
{
    public class OrsDirections : Service
    {
        public override string Prefix { get { return "api.openrouteservice.org/v2/directions/"; } }

        public static readonly string[] Profiles = { "driving-car", "driving-hgv", "cycling-regular", "cycling-road", "cycling-mountain",
            "cycling-electric", "foot-walking", "foot-hiking", "wheelchair" };

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string[] path = p_context.Request.Url.AbsolutePath.Substring(p_context.Request.Url.AbsolutePath.IndexOf("/directions/") + 12).Split('/');
            string profile = path[0];
            bool post = p_context.Request.HttpMethod == "POST";
            List<double[]> stops;
            if (!KeyGiven(p_context, p_query))
                Error(p_context, 401, 0, "Authorization field missing");
            else if (!Profiles.Contains(profile))
                Error(p_context, 400, 2003, "Parameter 'profile' has incorrect value or format.");
            else if (post && (path.Length < 2 || path[1] != "geojson"))
                Error(p_context, 406, 2007, "This stand-in answers the geojson format only.");
            else if ((stops = post ? Positions(p_body, "coordinates") : new[] { p_query["start"], p_query["end"] }.Select(LonLat).ToList()).Count < 2 || stops.Contains(null))
                Error(p_context, 400, 2003, "Parameter 'coordinates' has incorrect value or format.");
            else
            {
                List<double[]> route = RoutePlanner.Route(stops, profile);
                StringBuilder segments = new StringBuilder();
                double metres = 0, seconds = 0;
                List<int> wayPoints = new List<int> { 0 };
                for (int l = 1; l < stops.Count; l++)
                {
                    List<double[]> leg = RoutePlanner.Route(stops.GetRange(l - 1, 2), profile);
                    double m = RoutePlanner.Length(leg), s = RoutePlanner.Seconds(m, profile);
                    metres += m;
                    seconds += s;
                    wayPoints.Add(wayPoints.Last() + leg.Count - 1);
                    // steps is always empty here, where openrouteservice fills it with turn
                    // instructions unless instructions is set to false.
                    segments.Append(l > 1 ? "," : "").Append("{\"distance\":" + RoutePlanner.N(Math.Round(m, 1)) + ",\"duration\":" + RoutePlanner.N(s) + ",\"steps\":[]}");
                }
                string coordinates = string.Join(",", route.Select(p => "[" + RoutePlanner.N(p[1]) + "," + RoutePlanner.N(p[0]) + "]"));
                Reply(p_context, "application/geo+json;charset=UTF-8", "{\"type\":\"FeatureCollection\",\"features\":[{\"type\":\"Feature\",\"properties\":{\"segments\":["
                    + segments + "],\"summary\":{\"distance\":" + RoutePlanner.N(Math.Round(metres, 1)) + ",\"duration\":" + RoutePlanner.N(seconds) + "},\"way_points\":["
                    + string.Join(",", wayPoints) + "]},\"geometry\":{\"coordinates\":[" + coordinates + "],\"type\":\"LineString\"}}],"
                    + "\"metadata\":{\"attribution\":\"openrouteservice.org | OpenStreetMap contributors\",\"service\":\"routing\",\"query\":{\"profile\":\"" + profile + "\"}}}");
            }
        }

        public static bool KeyGiven(HttpListenerContext p_context, NameValueCollection p_query)
        {
            // Any non-empty Authorization header or api_key passes here, whereas openrouteservice
            // checks the key itself and rejects an unknown one.
            return !string.IsNullOrEmpty(p_context.Request.Headers["Authorization"]) || !string.IsNullOrEmpty(p_query["api_key"]);
        }

        public static void Error(HttpListenerContext p_context, int p_status, int p_code, string p_message)
        {
            Reply(p_context, "application/json;charset=UTF-8", Encoding.UTF8.GetBytes("{\"error\":{\"code\":" + p_code + ",\"message\":\"" + p_message + "\"}}"), p_status);
        }

        /// <summary>The [lon,lat] pairs of a JSON array member, as {lat, lon}.</summary>
        public static List<double[]> Positions(string p_json, string p_member)
        {
            Match m = Regex.Match(p_json ?? "", "\"" + p_member + "\"\\s*:\\s*\\[(.*?)\\]\\s*\\]", RegexOptions.Singleline);
            return Regex.Matches(m.Success ? m.Groups[1].Value + "]" : "", @"\[([^\[\]]*)\]").Cast<Match>().Select(p => LonLat(p.Groups[1].Value)).ToList();
        }

        static double[] LonLat(string p_text)
        {
            double[] p = Gazetteer.LatLon(p_text == null ? null : p_text.Replace(" ", ""));
            return p == null ? null : new[] { p[1], p[0] };
        }
    }
}
