/*
 * Looks up addresses and coordinates through the Google, MapQuest and Bing geocoding web services,
 * and local time through the Bing time-zone service. Each public static method builds a query
 * string from coordinates or address text and passes the URL through
 * InternetConnection.ServiceUrl. It then fetches the XML reply synchronously and pulls out a few
 * fields. Forward lookups return lists of location objects, while the reverse lookups and the time
 * call return display strings. Errors are either shown through ValteLor.infoBox or turned into a
 * fixed or empty string, so no method throws to its caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Net;
using System.Xml.XPath;
using System.Xml.Serialization;
using ValteLor;

namespace velmelix
{
    public class geocode
    {
        /// <summary>
        /// Sent as the key parameter on both Google requests.
        /// </summary>
        private static string apiKey = "YOUR_GOOGLE_API_KEY";
        /// <summary>
        /// Sent as the key parameter by both Bing location lookups and by GetLocalTime.
        /// </summary>
        private static string BingKey = "YOUR_BING_MAPS_KEY";

        /// <summary>
        /// Each result list below is a static field that its method returns directly. A successful
        /// call assigns a fresh list, so a list already handed to a caller is not changed by later
        /// calls.
        /// </summary>
        private static List<GoogleLocation> locatiesGoogle;
        private static List<MapquestLocation> locatiesMapquest;
        private static List<BingLocation> locatiesBing;

        // --- Google maps ---
        public static string getAddressFromLocationGoogle(double infoLat, double infoLon)
        {
            // Any failure in the request or the string slicing lands in the catch and yields the
            // fixed text instead of an exception.
            try
            {
                // Both coordinates are formatted by general.MakeWebStringFromDouble and joined
                // with a comma into the latlng parameter.
                string query = "?latlng=" + general.MakeWebStringFromDouble(infoLat) + "," +
                  general.MakeWebStringFromDouble(infoLon) + "&sensor=false" + "&oe=windows1252" + "&key=" + apiKey;


                WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl("https://maps.googleapis.com/maps/api/geocode/xml" + query));

                WebResponse response = request.GetResponse();

                Stream data = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                string xml = sr.ReadToEnd();
                sr.Close();

                response.Close();

                // The reply is sliced as text instead of being parsed as XML. a points just past
                // "<status>" (8 characters) and b just past "<formatted_address>" (19 characters),
                // and c is the start of the closing tag. Only the first formatted_address in the
                // reply, and so only the first result, is taken.
                int a = xml.IndexOf("<status>") + 8;
                int b = xml.IndexOf("<formatted_address>") + 19;
                int c = xml.IndexOf("</formatted_address>");

                string retval = "";
                // For a reply containing "<status>OK</status>", Substring(a, 2) is "OK". Any other
                // status leaves retval as "".
                if (xml.Substring(a, 2) == "OK")
                {
                    retval = xml.Substring(b, c - b);
                }
                // Commas become line breaks, so "Street 1, 1000 Town, Country" comes back as three
                // lines.
                return retval.Replace(",", "\n");
            }
            catch
            {
                return "No known address";
            }
        }
        // ---------------------------------------------------------------------------------------
        public static List<GoogleLocation> getLocationFromAddressGoogle(string p_adres)
        {
            try
            {
                // The address text goes into the query exactly as given by the caller.
                string query = "?address=" + p_adres + "&key=" + apiKey;
                WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl("https://maps.googleapis.com/maps/api/geocode/xml" + query));
                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                // The body is copied into memory so the response can be closed before parsing.
                Stream dataMemoryStream = new MemoryStream();
                data.CopyTo(dataMemoryStream);
                response.Close();

                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                // The copy left the stream positioned at its end, so Load would find no data
                // without this rewind.
                dataMemoryStream.Position = 0;
                XmlDoc.Load(dataMemoryStream);

                XmlElement root = XmlDoc.DocumentElement;
                // Each result child of the root becomes one GoogleLocation, in reply order.
                XmlNodeList nodes = root.SelectNodes("result");
                int someInt = nodes.Count;
                // The list is created only after the download and parse succeed. If an exception
                // happens earlier, the method returns the previous call's list, or null on the
                // very first call.
                locatiesGoogle = new List<GoogleLocation>();

                GoogleLocation gl = new GoogleLocation();
                foreach (XmlNode node in nodes)
                {
                    gl = new GoogleLocation();

                    // Every result needs formatted_address and geometry/location lat and lng. A
                    // missing node throws on InnerText, which ends the loop and leaves only the
                    // results read so far.
                    XmlNode n1 = node.SelectSingleNode("formatted_address");
                    gl.FormattedAddress = n1.InnerText;
                    n1 = node.SelectSingleNode("geometry/location/lat");
                    gl.Lat = general.MakeDoubleFromWebString(n1.InnerText);
                    n1 = node.SelectSingleNode("geometry/location/lng");
                    gl.Lon = general.MakeDoubleFromWebString(n1.InnerText);

                    locatiesGoogle.Add(gl);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("gc112 " + ex.Message);
            }
            return locatiesGoogle;
        }
        //--- Mapquest ---
        public static List<MapquestLocation> getLocationFromAddressMapquest(string p_adres)
        {
            string mapquestGeocodeUrl = "https://www.mapquestapi.com/geocoding/v1/address";
            // The MapQuest key comes from MainForm.KeyMapQuestRouting, not from a field of this
            // class. The query asks for XML output, at most 20 results and no thumbnail maps.
            string mapquestKey = MainForm.KeyMapQuestRouting;
            string query = mapquestGeocodeUrl + "?key=" + mapquestKey + "&inFormat=kvp&outFormat=xml" +
                            "&location=" + p_adres.Trim() + "&thumbMaps=false&maxResults=20";
            try
            {
                WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(query));
                WebResponse response = request.GetResponse();

                Stream data = response.GetResponseStream();
                Stream dataMemoryStream = new MemoryStream();
                data.CopyTo(dataMemoryStream);
                response.Close();

                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                dataMemoryStream.Position = 0;
                XmlDoc.Load(dataMemoryStream);

                XmlElement root = XmlDoc.DocumentElement;
                // The relative path starts at the root and collects every location of every result
                // into one flat list.
                XmlNodeList nodes = root.SelectNodes("./results/result/locations/location");
                int someInt = nodes.Count;
                locatiesMapquest = new List<MapquestLocation>();

                MapquestLocation ml = new MapquestLocation();
                foreach (XmlNode node in nodes)
                {
                    ml = new MapquestLocation();

                    // Four admin area levels are copied (5, 4, 3 and 1). adminArea2 is not read. A
                    // missing node throws and ends the loop as in the Google lookup.
                    XmlNode n1 = node.SelectSingleNode("adminArea5");
                    ml.AdminArea5 = n1.InnerText;
                    n1 = node.SelectSingleNode("adminArea4");
                    ml.AdminArea4 = n1.InnerText;
                    n1 = node.SelectSingleNode("adminArea3");
                    ml.AdminArea3 = n1.InnerText;
                    n1 = node.SelectSingleNode("adminArea1");
                    ml.AdminArea1 = n1.InnerText;

                    // Coordinates come from displayLatLng, not from any other coordinate element.
                    n1 = node.SelectSingleNode("displayLatLng/latLng/lat");
                    ml.Lat = general.MakeDoubleFromWebString(n1.InnerText);
                    n1 = node.SelectSingleNode("displayLatLng/latLng/lng");
                    ml.Lon = general.MakeDoubleFromWebString(n1.InnerText);

                    locatiesMapquest.Add(ml);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("gc242 " + ex.Message);
            }
            return locatiesMapquest;
        }
        //--- Bing ---
        public static List<BingLocation> getLocationFromAddressBing(string p_adres)
        {
            // Here the list is created before the request, so any failure returns an empty list
            // and never a previous call's results.
            locatiesBing = new List<BingLocation>();
            BingLocation bl = new BingLocation();

            string bingGeocodeUrl = "https://dev.virtualearth.net/REST/v1/Locations";
            string bingKey = BingKey;
            // The trimmed address goes into the q parameter as given. At most 20 results are
            // requested, in XML.
            string query = bingGeocodeUrl + "?key=" + bingKey + "&q=" + p_adres.Trim() + "&maxResults=20&output=xml";

            try
            {
                WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(query));
                WebResponse response = request.GetResponse();
                
                Stream data = response.GetResponseStream();
                Stream dataMemoryStream = new MemoryStream();
                data.CopyTo(dataMemoryStream);
                response.Close();

                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                dataMemoryStream.Position = 0;
                XmlDoc.Load(dataMemoryStream);

                // Bing's XML elements sit in this namespace, so every XPath step needs the bg
                // prefix to match.
                XmlNamespaceManager ns = new XmlNamespaceManager(XmlDoc.NameTable);
                ns.AddNamespace("bg", "http://schemas.microsoft.com/search/local/ws/rest/v1");

                XmlElement root = XmlDoc.DocumentElement;
                // The descendant search finds Location elements wherever they sit in the document.
                XmlNodeList nodes = XmlDoc.SelectNodes("//bg:Location", ns);
                int someInt = nodes.Count;
                if (someInt == 0)
                {
                    return locatiesBing; // lege lijst
                }
                else
                {
                    string strDoubleBing = "";
                    foreach (XmlNode node in nodes)
                    {
                        bl = new BingLocation();
                        // The location's Name text becomes FormattedAddress. The ".//" searches
                        // only inside the current Location element.
                        XmlNode n1 = node.SelectSingleNode(".//bg:Name", ns);
                        bl.FormattedAddress = n1.InnerText;

                        n1 = node.SelectSingleNode(".//bg:Latitude", ns);
                        strDoubleBing = n1.InnerText;
                        bl.Lat = general.MakeDoubleFromWebString(strDoubleBing);

                        n1 = node.SelectSingleNode(".//bg:Longitude", ns);
                        strDoubleBing = n1.InnerText;
                        bl.Lon = general.MakeDoubleFromWebString(strDoubleBing);

                        locatiesBing.Add(bl);
                    }
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("gc291 " + ex.Message);
            }

            return locatiesBing;
        }
        //--- Bing ---
        public static string getAddressFromLatLonBing(GMap.NET.PointLatLng p_location)
        {
            // Only the locality of the first location is returned, not a full address.
            string strGeocodeReturn = "";
            string strLat = general.MakeWebStringFromDouble(p_location.Lat);
            string strLon = general.MakeWebStringFromDouble(p_location.Lng);
            string bingGeocodeUrl = "http://dev.virtualearth.net/REST/v1/Locations/";
            string query = bingGeocodeUrl + strLat + "," + strLon + "?o=xml&key=" + BingKey;

            try
            {
                WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(query));
                // A 4000 ms timeout applies only to this request. The other calls use the
                // WebRequest default.
                request.Timeout = 4000;
                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                Stream dataMemoryStream = new MemoryStream();
                data.CopyTo(dataMemoryStream);
                response.Close();

                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                dataMemoryStream.Position = 0;
                XmlDoc.Load(dataMemoryStream);

                XmlNamespaceManager ns = new XmlNamespaceManager(XmlDoc.NameTable);
                ns.AddNamespace("bg", "http://schemas.microsoft.com/search/local/ws/rest/v1");

                XmlElement root = XmlDoc.DocumentElement;
                // The path is relative to the root, and SelectSingleNode takes only the first
                // matching Locality.
                XmlNode node = root.SelectSingleNode("bg:ResourceSets/bg:ResourceSet/bg:Resources/bg:Location/bg:Address/bg:Locality", ns);
                if (node != null)
                {
                    strGeocodeReturn = node.InnerText;
                }
                else
                {
                    // A reply without a locality and a failed request both return "", so callers
                    // cannot tell the two cases apart.
                    return ""; // no known address at Bing
                }
            }
            catch
            {
                return ""; // error
            }
            return strGeocodeReturn;
        }
        // --------------------------------------------------------------------------------------
        public static string GetLocalTime(GMap.NET.PointLatLng p_location)
        {
            string strLocalTime = "";
            string strUtcOffset = "";
            // geoTools.MakeWebstringFromPointlatlon builds the coordinate part of the TimeZone URL
            // path.
            string strLatLon = geoTools.MakeWebstringFromPointlatlon(p_location);

            string bingTimeZoneUrl = "https://dev.virtualearth.net/REST/v1/TimeZone";
            string bingKey = BingKey;
            string query = bingTimeZoneUrl + "/" + strLatLon + "?key=" + bingKey + "&output=xml";
            try
            { 
                WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(query));

                WebResponse response = request.GetResponse();

                Stream data = response.GetResponseStream();
                Stream dataMemoryStream = new MemoryStream();
                data.CopyTo(dataMemoryStream);
                response.Close();

                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                dataMemoryStream.Position = 0;
                XmlDoc.Load(dataMemoryStream);

                XmlNamespaceManager ns = new XmlNamespaceManager(XmlDoc.NameTable);
                ns.AddNamespace("bg", "http://schemas.microsoft.com/search/local/ws/rest/v1");

                XmlElement root = XmlDoc.DocumentElement;
                XmlNode node = XmlDoc.SelectSingleNode("//bg:LocalTime", ns);

                XmlNode node2 = XmlDoc.SelectSingleNode("//bg:UTCOffset", ns);
                // A missing UTCOffset node, or an empty offset text in the Substring below, throws
                // and lands in the catch. strLocalTime then stays "".
                strUtcOffset = node2.InnerText;
                // An offset without a leading minus gets a plus sign, so "05:30" becomes "+05:30".
                if (strUtcOffset.Substring(0, 1) != "-")
                {
                    strUtcOffset = "+" + strUtcOffset;
                }

                strLocalTime = node.InnerText;
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("Cannot connect to the time server: Error gc319 " + ex.Message);
            }

            // index points just past the first T. With no T, IndexOf gives -1 and index becomes 0.
            int index = strLocalTime.IndexOf("T") + 1;
            // After a failed lookup strLocalTime is "", so 0 < 0 + 5 holds and "" is returned
            // instead of throwing in Substring.
            if (strLocalTime.Length < index + 5)
            {
                return "";
            }
            // Five characters after the T are the hours and minutes. For a local time of the form
            // dateT14:05:00 and an offset "+02:00", the result is "14:05 (UTC +02:00)".
            return strLocalTime.Substring(index, 5) + " (UTC " + strUtcOffset + ")";
        }
        // --------------------------------------------------------------------------------------------
    }
}
