// Stand-in for the Google Geocoding API, XML output (maps.googleapis.com/maps/api/geocode/xml):
// forward (address=) gives the gazetteer places the text names, reverse (latlng=) the nearest place within 100 km,
// in Google's <GeocodeResponse> with status OK or ZERO_RESULTS.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace WebServices
{
    public class GoogleGeocoding : Service
    {
        public override string Prefix { get { return "maps.googleapis.com/maps/api/geocode/xml"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            List<Place> places = new List<Place>();
            bool reverse = p_query["latlng"] != null;
            double[] point = reverse ? Gazetteer.LatLon(p_query["latlng"]) : null;
            if (reverse && point != null)
            {
                // Reverse lookups here give at most one place, unlike Google's service, which
                // lists several results for one point.
                Place near = Gazetteer.Nearest(point[0], point[1], 100000);
                if (near != null) places.Add(near);
            }
            else if (!reverse && (p_query["address"] ?? "").Trim() != "")
                places = Gazetteer.Find(p_query["address"]);
            // Google's service answers REQUEST_DENIED when no key is given. This stub reads no key
            // parameter, so requests without one still get OK or ZERO_RESULTS.
            string status = (reverse && point == null) || (!reverse && p_query["address"] == null) ? "INVALID_REQUEST" : places.Count == 0 ? "ZERO_RESULTS" : "OK";
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<GeocodeResponse>\n <status>" + status + "</status>\n");
            foreach (Place p in places)
            {
                xml.Append(" <result>\n  <type>" + (reverse ? "postal_code" : "locality") + "</type>\n  <type>political</type>\n  <formatted_address>"
                    + SecurityElement.Escape((reverse ? p.PostalCode + " " : "") + p.Name + ", " + p.Country) + "</formatted_address>\n");
                Component(xml, p.Name, p.Name, "locality");
                Component(xml, p.Region, p.Region, "administrative_area_level_1");
                Component(xml, p.Country, p.CountryCode, "country");
                Component(xml, p.PostalCode, p.PostalCode, "postal_code");
                xml.Append("  <geometry>\n   <location>\n    <lat>" + Gazetteer.Text(p.Lat) + "</lat>\n    <lng>" + Gazetteer.Text(p.Lon)
                    + "</lng>\n   </location>\n   <location_type>APPROXIMATE</location_type>\n  </geometry>\n </result>\n");
            }
            xml.Append("</GeocodeResponse>\n");
            Reply(p_context, "application/xml; charset=UTF-8", xml.ToString());
        }

        static void Component(StringBuilder p_xml, string p_long, string p_short, string p_type)
        {
            p_xml.Append("  <address_component>\n   <long_name>" + SecurityElement.Escape(p_long) + "</long_name>\n   <short_name>"
                + SecurityElement.Escape(p_short) + "</short_name>\n   <type>" + p_type + "</type>\n  </address_component>\n");
        }
    }
}
