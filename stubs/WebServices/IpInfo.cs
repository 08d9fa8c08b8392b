// Stand-in for the IP geolocation service ipinfo.io (https://ipinfo.io/json): the caller's "location" in ipinfo's JSON.
// The position is this stand-in's own setting: the environment variable VELMELIX_IP_LOCATION ("lat,lon"), else the
// file iplocation.txt beside the server (one line "lat,lon"), else the Dam in Amsterdam. City and country are those of
// the nearest gazetteer place.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;

namespace WebServices
{
    public class IpInfo : Service
    {
        public override string Prefix { get { return "ipinfo.io/json"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iplocation.txt");
            string setting = Environment.GetEnvironmentVariable("VELMELIX_IP_LOCATION");
            if (string.IsNullOrEmpty(setting) && File.Exists(file)) setting = File.ReadAllText(file).Trim();
            if (string.IsNullOrEmpty(setting)) setting = "52.3731,4.8926";
            string[] f = setting.Split(',');
            double lat = double.Parse(f[0], CultureInfo.InvariantCulture), lon = double.Parse(f[1], CultureInfo.InvariantCulture);
            Place town = Gazetteer.Nearest(lat, lon);
            Reply(p_context, "application/json; charset=utf-8", "{\n  \"ip\": \"" + p_context.Request.RemoteEndPoint.Address + "\",\n  \"city\": \"" + town.Name
                + "\",\n  \"region\": \"" + town.Region + "\",\n  \"country\": \"" + town.CountryCode + "\",\n  \"loc\": \""
                + lat.ToString("0.0000", CultureInfo.InvariantCulture) + "," + lon.ToString("0.0000", CultureInfo.InvariantCulture)
                + "\",\n  \"postal\": \"" + town.PostalCode + "\"\n}\n");
        }
    }
}
