// Stand-in for the Google Street View Static API metadata (maps.googleapis.com/maps/api/streetview/metadata):
// JSON with status, date, location and copyright. Imagery exists within 50 km of a gazetteer place; the panorama
// is the point of a 0.0002 degree grid nearest to the location asked for, its date worked out from that point.
using System;
using System.Collections.Specialized;
using System.Net;

namespace WebServices
{
    public class StreetViewMetadata : Service
    {
        public override string Prefix { get { return "maps.googleapis.com/maps/api/streetview/metadata"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            double[] at = Gazetteer.LatLon(p_query["location"]);
            double[] pano = at == null ? null : Panorama(at[0], at[1]);
            string json = at == null ? "{\n   \"status\" : \"INVALID_REQUEST\"\n}\n"
                : pano == null ? "{\n   \"status\" : \"ZERO_RESULTS\"\n}\n"
                : "{\n   \"copyright\" : \"© Google\",\n   \"date\" : \"" + Date(pano) + "\",\n   \"location\" : {\n      \"lat\" : " + Gazetteer.Text(pano[0])
                    + ",\n      \"lng\" : " + Gazetteer.Text(pano[1]) + "\n   },\n   \"pano_id\" : \"" + Math.Round(pano[0] * 5000) + "_" + Math.Round(pano[1] * 5000)
                    + "\",\n   \"status\" : \"OK\"\n}\n";
            Reply(p_context, "application/json; charset=UTF-8", json);
        }

        /// <summary>The panorama nearest to a position, or null where there is no imagery.</summary>
        public static double[] Panorama(double p_lat, double p_lon)
        {
            if (Gazetteer.Nearest(p_lat, p_lon, 50000) == null) return null;
            return new[] { Math.Round(p_lat * 5000) / 5000, Math.Round(p_lon * 5000) / 5000 };
        }

        /// <summary>"yyyy-MM" of a panorama: years 2010 to 2025, fixed for each point.</summary>
        public static string Date(double[] p_pano)
        {
            int cell = Math.Abs((int)Math.Round(p_pano[0] * 5000) * 31 + (int)Math.Round(p_pano[1] * 5000));
            return (2010 + cell % 16) + "-" + (1 + cell / 16 % 12).ToString("00");
        }
    }
}
