// Stand-in for the Bing Maps REST Time Zone API, XML output (dev.virtualearth.net/REST/v1/TimeZone/lat,lon):
// the zone is the nautical one worked out from the longitude (one hour per 15 degrees, no daylight saving),
// the local time is the present time there.
using System;
using System.Collections.Specialized;
using System.Net;

namespace WebServices
{
    public class BingTimeZone : Service
    {
        public override string Prefix { get { return "dev.virtualearth.net/REST/v1/TimeZone"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string[] path = Uri.UnescapeDataString(p_context.Request.Url.AbsolutePath).Split('/');
            double[] at = Gazetteer.LatLon(path[path.Length - 1]);
            if (at == null || Math.Abs(at[0]) > 90 || Math.Abs(at[1]) > 180)
            {
                Reply(p_context, "text/xml; charset=utf-8", BingLocations.Envelope(400, "Bad Request", ""));
                return;
            }
            int hours = (int)Math.Round(at[1] / 15);
            string offset = hours + ":00";
            string name = "UTC" + (hours < 0 ? "-" : "+") + Math.Abs(hours).ToString("00") + ":00";
            string local = DateTime.UtcNow.AddHours(hours).ToString("yyyy-MM-dd'T'HH:mm:ss");
            Reply(p_context, "text/xml; charset=utf-8", BingLocations.Envelope(200, "OK", "<EstimatedTotal>1</EstimatedTotal><Resources><RESTTimeZone><TimeZone>"
                + "<GenericName>" + name + "</GenericName><Abbreviation>" + name + "</Abbreviation><WindowsTimeZoneId>" + name + "</WindowsTimeZoneId>"
                + "<UTCOffset>" + offset + "</UTCOffset><ConvertedTime><LocalTime>" + local + "</LocalTime><TimeZoneDisplayName>" + name
                + "</TimeZoneDisplayName><TimeZoneDisplayAbbr>" + name + "</TimeZoneDisplayAbbr><UTCOffsetWithDst>" + offset
                + "</UTCOffsetWithDst></ConvertedTime></TimeZone></RESTTimeZone></Resources>"));
        }
    }
}
