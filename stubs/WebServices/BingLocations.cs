// Stand-in for the Bing Maps REST Locations API, XML output (dev.virtualearth.net/REST/v1/Locations):
// forward (?q=) gives the gazetteer places the text names, reverse (/Locations/lat,lon) the nearest place within
// 100 km, each as Bing's <Location> with its <Address>.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace WebServices
{
    public class BingLocations : Service
    {
        public override string Prefix { get { return "dev.virtualearth.net/REST/v1/Locations"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string point = Uri.UnescapeDataString(p_context.Request.Url.AbsolutePath).Split(new[] { "/Locations" }, StringSplitOptions.None)[1].Trim('/');
            List<Place> places = new List<Place>();
            if (point != "")
            {
                double[] at = Gazetteer.LatLon(point);
                if (at == null) { Reply(p_context, "text/xml; charset=utf-8", Envelope(400, "Bad Request", "")); return; }
                Place near = Gazetteer.Nearest(at[0], at[1], 100000);
                if (near != null) places.Add(near);
            }
            else if ((p_query["q"] ?? "").Trim() != "")
            {
                int max;
                places = Gazetteer.Find(p_query["q"]).Take(int.TryParse(p_query["maxResults"], out max) ? max : 5).ToList();
            }
            StringBuilder xml = new StringBuilder();
            foreach (Place p in places)
            {
                string name = SecurityElement.Escape((point != "" ? p.PostalCode + " " : "") + p.Name + ", " + p.Country);
                string lat = Gazetteer.Text(p.Lat), lon = Gazetteer.Text(p.Lon);
                // Confidence, MatchCode and CalculationMethod are fixed here, while Bing sets them
                // for each result.
                xml.Append("<Location><Name>" + name + "</Name><Point><Latitude>" + lat + "</Latitude><Longitude>" + lon + "</Longitude></Point>"
                    + "<EntityType>" + (point != "" ? "Postcode1" : "PopulatedPlace") + "</EntityType><Address><AdminDistrict>" + SecurityElement.Escape(p.Region)
                    + "</AdminDistrict><CountryRegion>" + SecurityElement.Escape(p.Country) + "</CountryRegion><FormattedAddress>" + name
                    + "</FormattedAddress><Locality>" + SecurityElement.Escape(p.Name) + "</Locality><PostalCode>" + p.PostalCode + "</PostalCode></Address>"
                    + "<Confidence>High</Confidence><MatchCode>Good</MatchCode><GeocodePoint><Latitude>" + lat + "</Latitude><Longitude>" + lon
                    + "</Longitude><CalculationMethod>Rooftop</CalculationMethod><UsageType>Display</UsageType></GeocodePoint></Location>");
            }
            Reply(p_context, "text/xml; charset=utf-8", Envelope(200, "OK", "<EstimatedTotal>" + places.Count + "</EstimatedTotal><Resources>" + xml + "</Resources>"));
        }

        /// <summary>Bing's XML answer around one resource set (p_resourceSet empty: none).</summary>
        public static string Envelope(int p_status, string p_description, string p_resourceSet)
        {
            // AuthenticationResultCode is always ValidCredentials here, since no key is checked,
            // whereas Bing answers an invalid key with status 401.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Response xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\""
                + " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://schemas.microsoft.com/search/local/ws/rest/v1\">"
                + "<Copyright>Copyright © Microsoft and its suppliers.</Copyright><StatusCode>" + p_status + "</StatusCode><StatusDescription>"
                + p_description + "</StatusDescription><AuthenticationResultCode>ValidCredentials</AuthenticationResultCode><ResourceSets>"
                + (p_resourceSet == "" ? "" : "<ResourceSet>" + p_resourceSet + "</ResourceSet>") + "</ResourceSets></Response>";
        }
    }
}
