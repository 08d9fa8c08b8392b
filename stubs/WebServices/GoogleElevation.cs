// Stand-in for the Google Elevation API (maps.googleapis.com/maps/api/elevation/json), used by
// velmelix.trackElevationListGoogle and geoTools.get1Elevation. No elevation model: the height is a
// plain formula of the position (Height), which the GeoNames and MapQuest elevation stand-ins share.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Text;

namespace WebServices
{
    public class GoogleElevation : Service
    {
        public override string Prefix { get { return "maps.googleapis.com/maps/api/elevation/json"; } }

        /// <summary>Metres above sea level at a position: rolling hills, 0 where the sum falls below sea level.</summary>
        public static double Height(double p_lat, double p_lon)
        {
            double h = 300 + 200 * Math.Sin(p_lat * 2.1) * Math.Cos(p_lon * 1.7) + 120 * Math.Sin(p_lat * 37 + p_lon * 23)
                + 40 * Math.Cos(p_lat * 131 - p_lon * 97);
            return Math.Max(0, Math.Round(h, 4));
        }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string locations = p_query["locations"] ?? "";
            string[] pairs = locations.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // As the real service: a key is required, and at most 512 locations are taken in one request.
            if (string.IsNullOrEmpty(p_query["key"])) { Reply(p_context, "application/json", Error("REQUEST_DENIED", "You must use an API key to authenticate each request to Google Maps Platform APIs.")); return; }
            if (pairs.Length == 0 || pairs.Length > 512) { Reply(p_context, "application/json", Error("INVALID_REQUEST", "Invalid request. Invalid 'locations' parameter.")); return; }
            StringBuilder sb = new StringBuilder("{\n   \"results\" : [\n");
            for (int i = 0; i < pairs.Length; i++)
            {
                string[] ll = pairs[i].Split(',');
                double lat = double.Parse(ll[0], CultureInfo.InvariantCulture), lon = double.Parse(ll[1], CultureInfo.InvariantCulture);
                sb.AppendFormat(CultureInfo.InvariantCulture,
                    "      {{\n         \"elevation\" : {0},\n         \"location\" : {{ \"lat\" : {1}, \"lng\" : {2} }},\n         \"resolution\" : 19.08790397644043\n      }}{3}\n",
                    Height(lat, lon), lat, lon, i < pairs.Length - 1 ? "," : "");
            }
            sb.Append("   ],\n   \"status\" : \"OK\"\n}\n");
            Reply(p_context, "application/json", sb.ToString());
        }

        static string Error(string p_status, string p_message)
        {
            return "{\n   \"error_message\" : \"" + p_message + "\",\n   \"results\" : [],\n   \"status\" : \"" + p_status + "\"\n}\n";
        }
    }
}
