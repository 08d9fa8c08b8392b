// Stand-in for the MapQuest Elevation API (www.mapquestapi.com/elevation/v1/profile), used by
// velmelix.altitudeMapQuest. Heights from GoogleElevation.Height, worldwide; no key gives the
// service's 401 answer.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Text;

namespace WebServices
{
    public class MapQuestElevation : Service
    {
        public override string Prefix { get { return "www.mapquestapi.com/elevation/v1/profile"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            if (string.IsNullOrEmpty(p_query["key"])) { Reply(p_context, "text/plain", Encoding.UTF8.GetBytes("The AppKey submitted with this request is invalid."), 401); return; }
            string[] c = (p_query["latLngCollection"] ?? "").Split(',');
            StringBuilder shape = new StringBuilder(), profile = new StringBuilder();
            double distance = 0;
            for (int i = 0; i + 1 < c.Length; i += 2)
            {
                double lat = double.Parse(c[i], CultureInfo.InvariantCulture), lon = double.Parse(c[i + 1], CultureInfo.InvariantCulture);
                if (i > 0) distance += Gazetteer.Distance(double.Parse(c[i - 2], CultureInfo.InvariantCulture), double.Parse(c[i - 1], CultureInfo.InvariantCulture), lat, lon) / 1000;
                shape.AppendFormat(CultureInfo.InvariantCulture, "{0}{1},{2}", i > 0 ? "," : "", lat, lon);
                // Heights are always whole metres and distances kilometres. The unitType
                // parameter, which MapQuest accepts for feet and miles, is not read here.
                profile.AppendFormat(CultureInfo.InvariantCulture, "{0}{{\"distance\":{1},\"height\":{2}}}", i > 0 ? "," : "", Math.Round(distance, 3), (int)Math.Round(GoogleElevation.Height(lat, lon)));
            }
            Reply(p_context, "application/json", "{\"shapePoints\":[" + shape + "],\"elevationProfile\":[" + profile
                + "],\"info\":{\"statuscode\":0,\"copyright\":{\"text\":\"© 2026 MapQuest, Inc.\"},\"messages\":[]}}");
        }
    }
}
