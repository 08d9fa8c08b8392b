// Stand-in for the GeoNames SRTM3 elevation service (api.geonames.org/srtm3), used by velmelix.altitude.
// Answers plain text metres, from GoogleElevation.Height; -32768 ("no data") outside the SRTM cover,
// 56° S to 60° N, as the real service does.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;

namespace WebServices
{
    public class GeoNamesSrtm3 : Service
    {
        public override string Prefix { get { return "api.geonames.org/srtm3"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            double lat = double.Parse(p_query["lat"], CultureInfo.InvariantCulture);
            double lon = double.Parse(p_query["lng"], CultureInfo.InvariantCulture);
            int metres = lat > 60 || lat < -56 ? -32768 : (int)Math.Round(GoogleElevation.Height(lat, lon));
            Reply(p_context, "text/plain;charset=UTF-8", metres.ToString(CultureInfo.InvariantCulture) + "\r\n");
        }
    }
}
