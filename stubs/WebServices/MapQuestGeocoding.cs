// Stand-in for the MapQuest Geocoding API v1 (www.mapquestapi.com/geocoding/v1/address, outFormat=xml):
// the gazetteer places that the "location" text names, as MapQuest's <response><results><result><locations>.
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace WebServices
{
    public class MapQuestGeocoding : Service
    {
        public override string Prefix { get { return "www.mapquestapi.com/geocoding/v1/address"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            // No key is checked here, whereas MapQuest rejects a request without a valid key, as
            // the elevation and directions stubs imitate with their 401 answer.
            string location = p_query["location"] ?? "";
            int max;
            if (!int.TryParse(p_query["maxResults"], out max) || max < 1) max = 100;
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<response><info><statusCode>0</statusCode><messages/>"
                + "<copyright><text>© MapQuest, Inc.</text></copyright></info><results><result><providedLocation><location>"
                + SecurityElement.Escape(location) + "</location></providedLocation><locations>");
            foreach (Place p in location.Trim() == "" ? Enumerable.Empty<Place>() : Gazetteer.Find(location).Take(max))
            {
                string latLng = "<latLng><lat>" + Gazetteer.Text(p.Lat) + "</lat><lng>" + Gazetteer.Text(p.Lon) + "</lng></latLng>";
                xml.Append("<location><street/><adminArea5 type=\"City\">" + SecurityElement.Escape(p.Name)
                    + "</adminArea5><adminArea4 type=\"County\"/><adminArea3 type=\"State\">" + SecurityElement.Escape(p.Region)
                    + "</adminArea3><adminArea1 type=\"Country\">" + p.CountryCode + "</adminArea1><postalCode>" + p.PostalCode
                    + "</postalCode><geocodeQualityCode>A5XAX</geocodeQualityCode><geocodeQuality>CITY</geocodeQuality>"
                    + "<displayLatLng>" + latLng + "</displayLatLng>" + latLng + "</location>");
            }
            xml.Append("</locations></result></results><options><maxResults>" + max + "</maxResults><thumbMaps>false</thumbMaps></options></response>");
            Reply(p_context, "text/xml; charset=utf-8", xml.ToString());
        }
    }
}
