// Stand-in for openrouteservice isochrones v2 (https://api.openrouteservice.org/v2/isochrones/{profile}): POST
// {"locations":[[lon,lat],...],"range":[..],"range_type":"time"|"distance"} with the key in the Authorization header.
// Answers a GeoJSON FeatureCollection of Polygon features (properties group_index, value, center), one per location
// and range value, smallest first. The area: a lobed ring around the centre whose radius follows the value (metres,
// or seconds at the profile's speed from RoutePlanner) with 0.8 of it for roads that do not run straight.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServices
{
    public class OrsIsochrones : Service
    {
        public override string Prefix { get { return "api.openrouteservice.org/v2/isochrones/"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string profile = p_context.Request.Url.AbsolutePath.Substring(p_context.Request.Url.AbsolutePath.IndexOf("/isochrones/") + 12).Split('/')[0];
            List<double[]> locations = OrsDirections.Positions(p_body, "locations");
            Match range = Regex.Match(p_body ?? "", "\"range\"\\s*:\\s*\\[([^\\]]*)\\]");
            string type = Regex.Match(p_body ?? "", "\"range_type\"\\s*:\\s*\"(\\w+)\"").Groups[1].Value;
            double[] values = range.Success ? range.Groups[1].Value.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).OrderBy(v => v).ToArray() : new double[0];
            if (!OrsDirections.KeyGiven(p_context, p_query))
                OrsDirections.Error(p_context, 401, 0, "Authorization field missing");
            else if (!OrsDirections.Profiles.Contains(profile))
                OrsDirections.Error(p_context, 400, 3003, "Parameter 'profile' has incorrect value or format.");
            else if (locations.Count == 0 || locations.Contains(null) || values.Length == 0 || values.Any(v => v <= 0))
                OrsDirections.Error(p_context, 400, 3003, "Parameter 'locations' or 'range' has incorrect value or format.");
            else
            {
                List<string> features = new List<string>();
                for (int g = 0; g < locations.Count; g++)
                    foreach (double v in values)
                    {
                        double metres = 0.8 * (type == "distance" ? v : v * RoutePlanner.Speed(profile) / 3.6);
                        features.Add("{\"type\":\"Feature\",\"properties\":{\"group_index\":" + g + ",\"value\":" + RoutePlanner.N(v) + ",\"center\":["
                            + RoutePlanner.N(locations[g][1]) + "," + RoutePlanner.N(locations[g][0]) + "]},\"geometry\":{\"coordinates\":[["
                            + string.Join(",", Ring(locations[g], metres).Select(p => "[" + RoutePlanner.N(p[1]) + "," + RoutePlanner.N(p[0]) + "]"))
                            + "]],\"type\":\"Polygon\"}}");
                    }
                Reply(p_context, "application/geo+json;charset=UTF-8", "{\"type\":\"FeatureCollection\",\"features\":[" + string.Join(",", features)
                    + "],\"metadata\":{\"attribution\":\"openrouteservice.org | OpenStreetMap contributors\",\"service\":\"isochrones\",\"query\":{\"profile\":\""
                    + profile + "\",\"range_type\":\"" + type + "\"}}}");
            }
        }

        /// <summary>A closed ring of 72 points round the centre, its radius between 0.7 and 1 of p_metres.</summary>
        static List<double[]> Ring(double[] p_centre, double p_metres)
        {
            List<double[]> ring = new List<double[]>();
            for (int i = 0; i <= 72; i++)
            {
                double a = (i % 72) * 5 * Math.PI / 180;
                double r = p_metres * (0.85 + 0.15 * Math.Cos(3 * a + 0.5)) / 111320;
                ring.Add(new[] { p_centre[0] + r * Math.Cos(a), p_centre[1] + r * Math.Sin(a) / Math.Cos(p_centre[0] * Math.PI / 180) });
            }
            return ring;
        }
    }
}
