// Stand-in for MapQuest Directions API v2 (http://www.mapquestapi.com/directions/v2/route): GET with key, from, to
// (repeated: the stops in order), routeType (fastest, shortest, pedestrian, bicycle), unit (m or k), outFormat json.
// Answers MapQuest's JSON: route.distance, route.time (seconds), route.formattedTime, route.shape.shapePoints
// (lat, lng, lat, lng, ...), route.legs, route.locations, info.statuscode. The route comes from RoutePlanner.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;

namespace WebServices
{
    public class MapquestDirections : Service
    {
        public override string Prefix { get { return "www.mapquestapi.com/directions/v2/route"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            if (string.IsNullOrEmpty(p_query["key"]))
            {
                Reply(p_context, "text/plain", Encoding.UTF8.GetBytes("The AppKey submitted with this request is invalid."), 401);
                return;
            }
            List<string> stops = new List<string>();
            stops.AddRange(p_query.GetValues("from") ?? new string[0]);
            stops.AddRange(p_query.GetValues("to") ?? new string[0]);
            List<double[]> points = stops.Select(Gazetteer.LatLon).ToList();
            if (points.Count < 2 || points.Contains(null))
            {
                Reply(p_context, "application/json", "{\"route\":{\"routeError\":{\"errorCode\":2,\"message\":\"\"}},\"info\":{\"statuscode\":402,"
                    + "\"messages\":[\"Error processing route request: at least two valid locations are needed.\"]}}");
                return;
            }
            string kind = p_query["routeType"] ?? "fastest";
            double perUnit = p_query["unit"] == "k" ? 1000 : 1609.344;
            StringBuilder legs = new StringBuilder(), shape = new StringBuilder();
            double metres = 0;
            int seconds = 0;
            List<double[]> route = RoutePlanner.Route(points, kind);
            for (int l = 1; l < points.Count; l++)
            {
                double m = RoutePlanner.Length(RoutePlanner.Route(points.GetRange(l - 1, 2), kind));
                int s = RoutePlanner.Seconds(m, kind);
                metres += m;
                seconds += s;
                // Each leg carries only index, distance, time and formattedTime. MapQuest's legs
                // also list maneuvers with a turn-by-turn narrative, which this stub never
                // produces.
                legs.Append(l > 1 ? "," : "").Append("{\"index\":" + (l - 1) + ",\"distance\":" + RoutePlanner.N(m / perUnit) + ",\"time\":" + s
                    + ",\"formattedTime\":\"" + Time(s) + "\"}");
            }
            foreach (double[] p in route)
                shape.Append(shape.Length > 0 ? "," : "").Append(RoutePlanner.N(p[0]) + "," + RoutePlanner.N(p[1]));
            string locations = string.Join(",", points.Select(p => "{\"latLng\":{\"lat\":" + RoutePlanner.N(p[0]) + ",\"lng\":" + RoutePlanner.N(p[1]) + "}}"));
            // The answer is always JSON; outFormat=xml, which MapQuest honours, is not read.
            Reply(p_context, "application/json", "{\"route\":{\"routeType\":\"" + kind + "\",\"distance\":" + RoutePlanner.N(metres / perUnit)
                + ",\"time\":" + seconds + ",\"formattedTime\":\"" + Time(seconds) + "\",\"legs\":[" + legs + "],\"locations\":[" + locations
                + "],\"shape\":{\"shapePoints\":[" + shape + "]}},\"info\":{\"statuscode\":0,\"messages\":[],\"copyright\":{\"text\":\"© 2026 MapQuest, Inc.\"}}}");
        }

        static string Time(int p_seconds)
        {
            return TimeSpan.FromSeconds(p_seconds).ToString(@"hh\:mm\:ss");
        }
    }
}
