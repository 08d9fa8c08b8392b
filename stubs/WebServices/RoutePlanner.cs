// Part of the web-service stand-in: the road geometry that its directions services answer with.
// A route runs through the given stops, each leg bending aside from the straight line by an amount that
// depends on the route type; the travel time is the length at the route type's speed. No road network.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace WebServices
{
    public static class RoutePlanner
    {
        /// <summary>route type → bend (share of the leg length, its sign is the side) and speed in km/h.</summary>
        static readonly Dictionary<string, double[]> kinds = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase)
        {
            // MapQuest
            { "pedestrian", new[] { 0.04, 5.0 } }, { "bicycle", new[] { 0.08, 15.0 } },
            { "fastest", new[] { 0.20, 80.0 } }, { "shortest", new[] { 0.0, 45.0 } },
            // Google
            { "walking", new[] { -0.06, 4.8 } }, { "bicycling", new[] { -0.10, 16.0 } }, { "driving", new[] { -0.15, 70.0 } },
            // openrouteservice
            { "foot-walking", new[] { 0.12, 5.0 } }, { "foot-hiking", new[] { 0.14, 4.0 } }, { "cycling-regular", new[] { 0.16, 17.0 } },
            { "driving-car", new[] { 0.25, 85.0 } }, { "driving-hgv", new[] { 0.25, 70.0 } },
        };

        /// <summary>The speed in km/h of a route type (unknown types as a car).</summary>
        public static double Speed(string p_kind)
        {
            return Kind(p_kind)[1];
        }

        static double[] Kind(string p_kind)
        {
            double[] k;
            return p_kind != null && kinds.TryGetValue(p_kind, out k) ? k : new[] { 0.1, 60.0 };
        }

        /// <summary>The route's points (lat, lon) through the stops, first to last, for the route type.</summary>
        public static List<double[]> Route(List<double[]> p_stops, string p_kind)
        {
            double bend = Kind(p_kind)[0];
            List<double[]> points = new List<double[]> { p_stops[0] };
            for (int s = 1; s < p_stops.Count; s++)
                points.AddRange(Leg(p_stops[s - 1], p_stops[s], bend).Skip(1));
            return points;
        }

        /// <summary>One leg: an arc from a to b, a point about every 200 m (at least 8, at most 150 pieces).</summary>
        public static List<double[]> Leg(double[] a, double[] b, double p_bend)
        {
            double cos = Math.Cos(a[0] * Math.PI / 180);
            double east = (b[1] - a[1]) * cos, north = b[0] - a[0];
            double len = Math.Sqrt(east * east + north * north);
            int n = (int)Math.Max(8, Math.Min(150, Gazetteer.Distance(a[0], a[1], b[0], b[1]) / 200));
            List<double[]> points = new List<double[]>();
            for (int i = 0; i <= n; i++)
            {
                double t = (double)i / n;
                double off = len == 0 ? 0 : p_bend * Math.Sin(Math.PI * t);
                points.Add(new[] { a[0] + t * north + off * east, a[1] + (t * east - off * north) / cos });
            }
            return points;
        }

        /// <summary>Length in metres of a list of points.</summary>
        public static double Length(List<double[]> p_points)
        {
            double m = 0;
            for (int i = 1; i < p_points.Count; i++)
                m += Gazetteer.Distance(p_points[i - 1][0], p_points[i - 1][1], p_points[i][0], p_points[i][1]);
            return m;
        }

        /// <summary>Travel time in seconds of a route of p_metres for the route type.</summary>
        public static int Seconds(double p_metres, string p_kind)
        {
            return (int)Math.Round(p_metres / (Speed(p_kind) / 3.6));
        }

        /// <summary>A number as JSON/XML writes it.</summary>
        public static string N(double p_value)
        {
            return p_value.ToString("0.######", CultureInfo.InvariantCulture);
        }

        /// <summary>Google's encoded polyline of the points (1e-5 degree).</summary>
        public static string EncodePolyline(List<double[]> p_points)
        {
            StringBuilder sb = new StringBuilder();
            long lastLat = 0, lastLon = 0;
            foreach (double[] p in p_points)
            {
                long lat = (long)Math.Round(p[0] * 1e5), lon = (long)Math.Round(p[1] * 1e5);
                Encode(lat - lastLat, sb);
                Encode(lon - lastLon, sb);
                lastLat = lat;
                lastLon = lon;
            }
            return sb.ToString();
        }

        static void Encode(long p_delta, StringBuilder p_sb)
        {
            long v = p_delta < 0 ? ~(p_delta << 1) : p_delta << 1;
            while (v >= 0x20)
            {
                p_sb.Append((char)((0x20 | (v & 0x1f)) + 63));
                v >>= 5;
            }
            p_sb.Append((char)(v + 63));
        }
    }
}
