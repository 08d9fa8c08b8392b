/*
 * Parses routing results from Google and MapQuest into point lists, draws them as map routes, and
 * exports the map state to a KML file for Google Earth. Google data comes in as XML streams: one
 * method sums the leg durations, another finds the encoded overview polyline and passes it to the
 * decoder, and showGoogleRoute builds a route from the googlePoints and GoogleTravelTimeDefault
 * fields. MapQuest data is fetched over HTTP as JSON by GetMapquestXML, which also stores the
 * travel time in a field that showMapquestRoute later reads. Both show-methods keep the running
 * minima ShortestDistance and FastestTravelTime across providers and move the shortest and fastest
 * buttons beside the winning label. The KML export shares one XmlTextWriter field among its
 * helpers, so they must run between the opening of the Document element and its closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ValteLor;
using System.Drawing.Drawing2D;
using GMap.NET;
using GMap.NET.MapProviders;
using System.Net;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.XPath;
using System.Linq;
using static ValteLor.general;
using System.Net.Http;
using System.Globalization;
using System.Data.SQLite;
using System.Data.OleDb;
using Microsoft.Win32;

namespace velmelix
{
    public partial class MainForm : Form
    {
        private int getGoogleTravelDuration(Stream p_Gstream)
        {
            // travelTimeInSeconds is a field, so it is reset here and its value stays readable
            // after the call; the result equals the field.
            travelTimeInSeconds = 0;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(p_Gstream);
            XmlElement root = xmldoc.DocumentElement;
            // Every route/leg/duration/value node is summed, so a route with waypoints counts all
            // its legs: legs of 600 and 900 seconds give 1500. No match leaves the total at 0.
            XmlNodeList elemList = root.SelectNodes("./route/leg/duration/value");
            foreach (XmlNode elem in elemList)
            {
                // Convert.ToInt32 throws on text that is not an integer, and this method has no
                // catch, so such an exception reaches the caller.
                travelTimeInSeconds += Convert.ToInt32(elem.InnerText);
            }
            return travelTimeInSeconds;
        }

        /// <summary>
        /// Streams through the XML looking for overview_polyline elements and decodes the points
        /// text inside each one. If several are found, the last one decoded replaces the earlier
        /// result. Any exception is shown in a message box and not rethrown, so the caller gets
        /// whatever list was built so far, usually empty.
        /// </summary>
        private List<PointLatLng> getGooglePointsList(Stream par_inputStream)
        {
            List<PointLatLng> points = new List<PointLatLng>();
            try
            {
                PointLatLng p = PointLatLng.Empty;
                points.Clear();
                // A forward-only reader is used instead of loading a document, so the stream is
                // read once from its current position.
                XmlReader r = new XmlTextReader(par_inputStream);
                string decSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                while (r.Read())
                {
                    if (r.Name == "overview_polyline")
                    {
                        // ReadSubtree limits the inner loop to the overview_polyline element, so a
                        // points element elsewhere in the response is not picked up.
                        XmlReader xr = r.ReadSubtree();
                        while (xr.Read())
                        {
                            if (xr.Name == "points")
                            {
                                // ReadElementString reads the element text and moves the reader
                                // past it.
                                string encodedPolyline = xr.ReadElementString("points").Replace(".", decSep);
                                // DecodePolylinePoints returns null for an empty string, so an
                                // empty points element makes this method return null rather than
                                // an empty list.
                                points = DecodePolylinePoints(encodedPolyline);
                            }
                        }
                        //while loop
                    }
                }
                //while loop
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("Google data error: " + ex.Message, "Google routing");
            }
            return points;
        }

        /// <summary>
        /// Decodes a polyline string where each coordinate is a zigzag-encoded delta from the
        /// previous one, split into 5-bit chunks, each chunk offset by 63 and flagged with bit 5
        /// (value 32) when more chunks follow. Latitude and longitude alternate, and the running
        /// sums are divided by 100000 to get degrees. Null or empty input returns null, and a
        /// decoding exception is shown in a message box with the points decoded so far returned.
        /// </summary>
        private List<PointLatLng> DecodePolylinePoints(string encodedPoints)
        {
            //google code: https://developers.google.com/maps/documentation/utilities/polylinealgorithm?hl=nl
            if (encodedPoints == null || encodedPoints == "")
            {
                return null;
            }

            List<PointLatLng> points = new List<PointLatLng>();

            char[] polylineChars = encodedPoints.ToCharArray();
            int index = 0;

            // Running totals in units of 1e-5 degrees; each decoded delta is added so every point
            // is relative to the one before.
            int currentLat = 0;
            int currentLng = 0;
            int i = 0;
            try
            {
                while (index < polylineChars.Length)
                {
                    // calculate next latitude delta
                    int sum = 0;
                    int shifter = 0;
                    do
                    {
                        // Subtracting 63 undoes the character offset: 'A' (65) gives 2 and '_'
                        // (95) gives 32, which has the continuation bit set.
                        i = (int)polylineChars[index++] - 63;
                        // The low 5 bits are placed at increasing positions, so the first chunk is
                        // least significant: chunks 1 then 2 give 1 + (2 << 5) = 65.
                        sum |= (i & 31) << shifter;
                        shifter += 5;
                    } while (i >= 32 && index < polylineChars.Length);

                    // If the latitude used up the input, there is no longitude for it, so the loop
                    // ends without adding a half point.
                    if (index >= polylineChars.Length) break;
                    // Zigzag decoding: an even sum is a positive delta of sum/2 and an odd sum is
                    // the one's complement of sum/2. 'A' gives sum 2 and a delta of +1, and '@'
                    // gives sum 1 and a delta of ~0 = -1, each worth 0.00001 degrees.
                    currentLat += (sum & 1) == 1 ? ~(sum >> 1) : (sum >> 1);

                    //calculate next longitude delta
                    sum = 0;
                    shifter = 0;
                    do
                    {
                        i = (int)polylineChars[index++] - 63;
                        sum |= (i & 31) << shifter;
                        shifter += 5;
                    } while (i >= 32 && index < polylineChars.Length);

                    // Stops only when the input ended while the continuation bit was still set, so
                    // a longitude that ends exactly on the last character still produces a point.
                    if (index >= polylineChars.Length && i >= 32) break;

                    currentLng += (sum & 1) == 1 ? ~(sum >> 1) : (sum >> 1);

                    PointLatLng p = new PointLatLng();
                    // Dividing by 100000 converts back to degrees: a total of 3850000 becomes
                    // 38.5.
                    p.Lat = Convert.ToDouble(currentLat) / 100000.0;
                    p.Lng = Convert.ToDouble(currentLng) / 100000.0;
                    points.Add(p);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("decoding error: " + ex.Message, "Google routing");
            }
            return points;
        }

        /// <summary>
        /// Turns the googlePoints list into a route for the given mode ("walking", "bicycling" or
        /// "driving") and adds it to the Google overlay. The travel time comes from
        /// GoogleTravelTimeDefault, which must be set before this call. Another mode string adds no
        /// route, but the labels and distance panel are still made visible.
        /// </summary>
        public void showGoogleRoute(string transportMode)
        {
            Pen ovlPen = new Pen(Color.DarkRed);
            switch (transportMode)
            {
                case "walking":
                    // The route type given here decides how the route is drawn, and the name and
                    // source text label it.
                    GooglePed = new ValteLor.GeoRoute(googlePoints, "Google route pedestrian", RouteTypes.GooglePed, "Google");
                    GooglePed.Tag = "Google route pedestrian";
                    GooglePed.TravelTime = GoogleTravelTimeDefault;
                    lblGoogle.Text = "Google foot";
                    lblDistanceGoogle.Text = DistanceAndTravelTimeLabelText(GooglePed.Distance, GoogleTravelTimeDefault);
                    // ShortestDistance is a running minimum shared with the MapQuest routes. A
                    // zero distance is skipped so an empty route cannot win. With 12.3 stored and
                    // a Google distance of 11.8, Google becomes the shortest and the button moves
                    // next to its label.
                    if (GooglePed.Distance != 0 && GooglePed.Distance < ShortestDistance)
                    {
                        ShortestDistance = GooglePed.Distance;
                        // The +4 offset places the button level with the label text of the winning
                        // provider.
                        btnShortestRoute.Top = lblDistanceGoogle.Top + 4;
                        ShortestRouteOverlay = ovlRouteGoogle;
                    }
                    // FastestTravelTime works the same way as ShortestDistance, with a zero time
                    // treated as missing rather than as the fastest.
                    if (GoogleTravelTimeDefault != 0 && GoogleTravelTimeDefault < FastestTravelTime)
                    {
                        FastestTravelTime = GoogleTravelTimeDefault;
                        btnFastestRoute.Top = lblDistanceGoogle.Top + 4;
                        FastestRouteOverlay = ovlRouteGoogle;
                    }
                    ovlRouteGoogle.Routes.Add(GooglePed);
                    currentRouteGoogle = GooglePed;
                    // Recomputes the screen positions of the new route so it is drawn in the right
                    // place without waiting for a map move.
                    MainMapControl.UpdateRouteLocalPosition(GooglePed);
                    // When the cross4 window is running, it gets the same route so both views show
                    // it.
                    if (crossmapzzRunning)
                        cross4.syncRoute(GooglePed);
                    break;
                case "bicycling":
                    // Same steps as the walking case, using the bicycle route type and label.
                    GoogleBic = new ValteLor.GeoRoute(googlePoints, "Google route bicycle", RouteTypes.GoogleBic, "Google");
                    GoogleBic.Tag = "Google route bicycle";
                    GoogleBic.TravelTime = GoogleTravelTimeDefault;
                    lblGoogle.Text = "Google bicycle";
                    lblDistanceGoogle.Text = DistanceAndTravelTimeLabelText(GoogleBic.Distance, GoogleTravelTimeDefault);
                    if (GoogleBic.Distance != 0 && GoogleBic.Distance < ShortestDistance)
                    {
                        ShortestDistance = GoogleBic.Distance;
                        btnShortestRoute.Top = lblDistanceGoogle.Top + 4;
                        ShortestRouteOverlay = ovlRouteGoogle;
                    }
                    if (GoogleTravelTimeDefault != 0 && GoogleTravelTimeDefault < FastestTravelTime)
                    {
                        FastestTravelTime = GoogleTravelTimeDefault;
                        btnFastestRoute.Top = lblDistanceGoogle.Top + 4;
                        FastestRouteOverlay = ovlRouteGoogle;
                    }
                    ovlRouteGoogle.Routes.Add(GoogleBic);
                    currentRouteGoogle = GoogleBic;
                    MainMapControl.UpdateRouteLocalPosition(GoogleBic);
                    if (crossmapzzRunning)
                        cross4.syncRoute(GoogleBic);
                    break;
                case "driving":
                    // Same steps as the walking case, using the car route type and label.
                    GoogleCar = new ValteLor.GeoRoute(googlePoints, "Google route car", RouteTypes.GoogleCar, "Google");// google osm mapquest bing
                    GoogleCar.Tag = "Google route car";
                    GoogleCar.TravelTime = GoogleTravelTimeDefault;
                    lblGoogle.Text = "Google car";
                    lblDistanceGoogle.Text = DistanceAndTravelTimeLabelText(GoogleCar.Distance, GoogleTravelTimeDefault);
                    if (GoogleCar.Distance != 0 && GoogleCar.Distance < ShortestDistance)
                    {
                        ShortestDistance = GoogleCar.Distance;
                        btnShortestRoute.Top = lblDistanceGoogle.Top + 4;
                        ShortestRouteOverlay = ovlRouteGoogle;
                    }
                    if (GoogleTravelTimeDefault != 0 && GoogleTravelTimeDefault < FastestTravelTime)
                    {
                        FastestTravelTime = GoogleTravelTimeDefault;
                        btnFastestRoute.Top = lblDistanceGoogle.Top + 4;
                        FastestRouteOverlay = ovlRouteGoogle;
                    }
                    ovlRouteGoogle.Routes.Add(GoogleCar);
                    currentRouteGoogle = GoogleCar;
                    MainMapControl.UpdateRouteLocalPosition(GoogleCar);
                    if (crossmapzzRunning)
                        cross4.syncRoute(GoogleCar);
                    break;
            }
            lblGoogle.Visible = true;
            lblDistanceGoogle.Visible = true;
            // The labels are made visible after the switch, so they show even when the mode
            // matched no case.
            showHideDistancePanel(true);
        }

        /// <summary>
        /// Builds a MapQuest directions request from start, optional waypoints and end, sends it,
        /// and parses the JSON reply into a point list. The route time in seconds goes to
        /// MapquestTravelTimeShortest for "shortest" and to MapquestTravelTimeDefault otherwise. It
        /// returns null when no key is set and an empty list when the request fails or the reply
        /// has no shape points.
        /// </summary>
        public List<PointLatLng> GetMapquestXML(string transportMode, string startLat, string startLon, string endLat, string endLon, bool p_useWaypoints)
        {
            // Commas become dots so coordinates typed under a comma-decimal culture fit the URL:
            // "52,37" becomes "52.37".
            startLat = startLat.Replace(",", ".");
            startLon = startLon.Replace(",", ".");
            endLat = endLat.Replace(",", ".");
            endLon = endLon.Replace(",", ".");
            string from = startLat + "," + startLon;
            string to = endLat + "," + endLon;
            List<PointLatLng> points = new List<PointLatLng>();
            string MapQuestCredentials = KeyMapQuestRouting;


            // Without a key no request is sent, and null is returned, so callers must handle null
            // as well as an empty list.
            if (MapQuestCredentials == string.Empty)
            {
                ValteLor.infoBox.Display("You need a license key to use the Mapquest routing service", "No license key found");
                return null;
            }

            try
            {
                // requestString is a field, so the last URL built stays available after the call.
                // shapeFormat=raw asks for a flat list of coordinates, which the parsing below
                // relies on.
                requestString = @"http://www.mapquestapi.com/directions/v2/route" +
                "?key=" + MapQuestCredentials + @"&outFormat=json&routeType=" + transportMode + @"&shapeFormat=raw&generalize=0&unit=k";//&generalize=0 op kleinere stapjes
                if (transportMode == "fastest")
                {
                    requestString = requestString + @"&avoids=Unpaved";
                }
                requestString = requestString + "&from=" + from;
                // Waypoints are added only when the caller asks for them and hybridRoutingState is
                // below 1. Each one becomes an extra &to= between the start and the final
                // destination, so the route passes them in list order.
                if ((WaypointList.Count > 0 && hybridRoutingState < 1) & p_useWaypoints)
                {
                    waypoints = "";
                    foreach (WayPoint wayPoint in WaypointList)
                    {
                        // MakeWebStringFromDouble is used for waypoints, while the start and end
                        // are fixed by replacing commas.
                        lat = general.MakeWebStringFromDouble(wayPoint.Position.Lat);
                        lon = general.MakeWebStringFromDouble(wayPoint.Position.Lng);
                        waypoints = waypoints + "&to=" + lat + "," + lon;
                    }
                    requestString = requestString + waypoints;
                }
                requestString = requestString + "&to=" + to;

                // The URL goes through InternetConnection.ServiceUrl before the request is
                // created.
                WebRequest myReq = WebRequest.Create(InternetConnection.ServiceUrl(requestString));

                myReq.Method = "GET";
                // GetResponse blocks until the reply arrives, and a network failure throws into
                // the catch below.
                HttpWebResponse myRes = (HttpWebResponse)myReq.GetResponse();
                Stream st = myRes.GetResponseStream();
                StreamReader sr = new System.IO.StreamReader(st);
                string result = sr.ReadToEnd();
                // The full body has been read into result, so the response can be closed before
                // parsing.
                myRes.Close();

                JObject o = JObject.Parse(result);
                if (transportMode == "shortest")
                {
                    // The cast throws if route.time is missing, which the catch below reports as a
                    // failed route.
                    MapquestTravelTimeShortest = (int)o.SelectToken("route.time");//tijd in seconden   
                }
                else
                {
                    MapquestTravelTimeDefault = (int)o.SelectToken("route.time");//tijd in seconden   
                }
                // Values() flattens every shapePoints array into one sequence of numbers that
                // alternate between latitude and longitude.
                IEnumerable<JToken> matches = o.SelectTokens("$..shapePoints").Values();
                List<JToken> valueList = matches.ToList();
                int valueCount = valueList.Count<JToken>();
                points.Clear();
                if (valueCount > 0)
                {
                    // The index steps by two and stops before the last item, so an odd trailing
                    // value is ignored: [52.1, 4.3, 52.2, 4.4] gives the points (52.1, 4.3) and
                    // (52.2, 4.4).
                    for (int aantal = 0; aantal < valueCount - 1; aantal = aantal + 2)
                    {
                        double y = (double)valueList[aantal];
                        double x = (double)valueList[aantal + 1];
                        PointLatLng punt = new PointLatLng(y, x);
                        points.Add(punt);
                    }
                    return points;
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown, and the method then returns the
                // empty or partial list.
                ValteLor.infoBox.Display("MapQuest route cannot be calculated.\nAre you connected to the Internet?  " + ex.Message, "Error while calculating route");
            }
            return points;
        }

        /// <summary>
        /// Turns the stored MapQuest points into a route for the mode and adds it to a MapQuest
        /// overlay, updating the shared shortest and fastest minima as showGoogleRoute does.
        /// "pedestrian", "bicycle" and "fastest" all read mapquestPointsFas and
        /// MapquestTravelTimeDefault into ovlRouteMapQuest. "shortest" reads mapquestPointsSho and
        /// MapquestTravelTimeShortest into a separate overlay and label, so a fastest and a
        /// shortest car route can be shown together.
        /// </summary>
        public void showMapquestRoute(string transportMode)
        {
            Pen penMapquest = new Pen(Color.FromArgb(RouteOpacity, Color.DarkBlue));

            switch (transportMode)
            {
                case "pedestrian":
                    MapqPed = new ValteLor.GeoRoute(mapquestPointsFas, "Mapquest pedestrian", RouteTypes.MapqPed, "Mapquest");
                    MapqPed.Tag = @"Mapquest route pedestrian";
                    MapqPed.TravelTime = MapquestTravelTimeDefault;
                    lblMapQuest.Text = "Mapquest foot";
                    lblDistanceMapquest.Text = DistanceAndTravelTimeLabelText(MapqPed.Distance, MapquestTravelTimeDefault);
                    lblMapQuest.Visible = true;
                    // ShortestDistance is shared with the Google routes, and a zero distance is
                    // skipped so a failed route cannot become the shortest.
                    if (MapqPed.Distance != 0 && MapqPed.Distance < ShortestDistance)
                    {
                        ShortestDistance = MapqPed.Distance;
                        btnShortestRoute.Top = lblDistanceMapquest.Top + 4;
                        ShortestRouteOverlay = ovlRouteMapQuest;
                    }
                    if (MapquestTravelTimeDefault != 0 && MapquestTravelTimeDefault < FastestTravelTime)
                    {
                        FastestTravelTime = MapquestTravelTimeDefault;
                        btnFastestRoute.Top = lblDistanceMapquest.Top + 4;
                        FastestRouteOverlay = ovlRouteMapQuest;
                    }
                    ovlRouteMapQuest.Routes.Add(MapqPed);
                    // The pedestrian, bicycle and fastest routes share this field, so the last one
                    // shown replaces the others here.
                    currentRouteMapquestFast = MapqPed;
                    if (crossmapzzRunning)
                        cross4.syncRoute(MapqPed);
                    break;
                case "bicycle":
                    MapqBic = new ValteLor.GeoRoute(mapquestPointsFas, "Mapquest bicycle", RouteTypes.MapqBic, "Mapquest");
                    MapqBic.Tag = "Mapquest route bicycle";
                    MapqBic.TravelTime = MapquestTravelTimeDefault;
                    lblMapQuest.Text = "Mapquest bicycle";
                    lblDistanceMapquest.Text = DistanceAndTravelTimeLabelText(MapqBic.Distance, MapquestTravelTimeDefault);
                    lblMapQuest.Visible = true;
                    if (MapqBic.Distance != 0 && MapqBic.Distance < ShortestDistance)
                    {
                        ShortestDistance = MapqBic.Distance;
                        btnShortestRoute.Top = lblDistanceMapquest.Top + 4;
                        ShortestRouteOverlay = ovlRouteMapQuest;
                    }

                    if (MapquestTravelTimeDefault != 0 && MapquestTravelTimeDefault < FastestTravelTime)
                    {
                        FastestTravelTime = MapquestTravelTimeDefault;
                        btnFastestRoute.Top = lblDistanceMapquest.Top + 4;
                        FastestRouteOverlay = ovlRouteMapQuest;
                    }
                    ovlRouteMapQuest.Routes.Add(MapqBic);
                    currentRouteMapquestFast = MapqBic;
                    if (crossmapzzRunning)
                        cross4.syncRoute(MapqBic);
                    break;
                case "fastest":
                    MapqFast = new ValteLor.GeoRoute(mapquestPointsFas, "Mapquest car", RouteTypes.MapqFast, "Mapquest");
                    // Only this route type is set to respond to hit tests in the map control.
                    MapqFast.IsHitTestVisible = true;
                    MapqFast.Tag = @"Mapquest route car fastest";
                    MapqFast.TravelTime = MapquestTravelTimeDefault;
                    lblMapQuest.Text = "Mapquest car";
                    lblDistanceMapquest.Text = DistanceAndTravelTimeLabelText(MapqFast.Distance, MapquestTravelTimeDefault);
                    lblMapQuest.Visible = true;
                    if (MapqFast.Distance != 0 && MapqFast.Distance < ShortestDistance)
                    {
                        ShortestDistance = MapqFast.Distance;
                        btnShortestRoute.Top = lblDistanceMapquest.Top + 4;
                        ShortestRouteOverlay = ovlRouteMapQuest;
                    }
                    if (MapquestTravelTimeDefault != 0 && MapquestTravelTimeDefault < FastestTravelTime)
                    {
                        FastestTravelTime = MapquestTravelTimeDefault;
                        btnFastestRoute.Top = lblDistanceMapquest.Top + 4;
                        FastestRouteOverlay = ovlRouteMapQuest;
                    }
                    penMapquest.Width = 4.0f;
                    penMapquest.DashStyle = DashStyle.Solid;
                    ovlRouteMapQuest.Routes.Add(MapqFast);
                    currentRouteMapquestFast = MapqFast;
                    if (crossmapzzRunning)
                        cross4.syncRoute(MapqFast);
                    break;
                case @"shortest":
                    // Uses the separate shortest point list and time, filled by a GetMapquestXML
                    // call with the "shortest" mode.
                    MapqSho = new ValteLor.GeoRoute(mapquestPointsSho, "Mapquest car shortest", RouteTypes.MapqSho, "Mapquest");
                    MapqSho.Tag = @"Mapquest route car shortest";
                    MapqSho.TravelTime = MapquestTravelTimeShortest;
                    lblMapQuest.Text = "Mapquest car";
                    lblDistanceMapquestShortest.Text = DistanceAndTravelTimeLabelText(MapqSho.Distance, MapquestTravelTimeShortest);
                    lblMapQuest.Visible = true;
                    if (MapqSho.Distance != 0 && MapqSho.Distance < ShortestDistance)
                    {
                        ShortestDistance = MapqSho.Distance;
                        // The buttons point at the shortest-route label and overlay, not the
                        // default MapQuest ones.
                        btnShortestRoute.Top = lblDistanceMapquestShortest.Top + 4;
                        ShortestRouteOverlay = ovlRouteMapQuestShortest;
                    }
                    if (MapquestTravelTimeShortest != 0 && MapquestTravelTimeShortest < FastestTravelTime)
                    {
                        FastestTravelTime = MapquestTravelTimeShortest;
                        btnFastestRoute.Top = lblDistanceMapquestShortest.Top + 4;
                        FastestRouteOverlay = ovlRouteMapQuestShortest;
                    }
                    ovlRouteMapQuestShortest.Routes.Add(MapqSho);
                    currentRouteMapquestShort = MapqSho;
                    if (crossmapzzRunning)
                        cross4.syncRoute(MapqSho);
                    break;
            }
            // Only the label that belongs to the shown route is made visible.
            if (transportMode == "shortest")
                lblDistanceMapquestShortest.Visible = true;
            else
                lblDistanceMapquest.Visible = true;
            showHideDistancePanel(true);
        }

        /// <summary>
        /// Writes velmelix.kml into the active data folder, replacing any earlier file of that
        /// name. When an area is selected, only the selection polygon is written. Routes and
        /// markers are written only when there is no selection.
        /// </summary>
        public void writeKmlFileForGoogleEarth(string routingMode)
        {
            // selectionExists is only set to true here, never cleared in this method.
            if (!MainMapControl.SelectedArea.IsEmpty)
                selectionExists = true;

            // The writer is created only when the field is null, and it is set back to null at the
            // end, so each call writes a new file.
            if (kmlWriter == null)
                kmlWriter = new XmlTextWriter(Program.VelmelixActiveDataFolder + @"\velmelix.kml", null);
            kmlWriter.Formatting = System.Xml.Formatting.Indented;
            kmlWriter.WriteStartDocument(true);
            kmlWriter.WriteStartElement("kml");
            // The KML 2.2 namespace on the root lets Google Earth read the file.
            kmlWriter.WriteAttributeString("xmlns", "http://www.opengis.net/kml/2.2");
            kmlWriter.WriteStartElement("Document");
            kmlWriter.WriteElementString("name", "velmelix");
            // Styles go first so the placemarks written later can refer to them by id with
            // styleUrl "#id".
            writeStyles();
            // The selection polygon is written on every call; the routes and markers below are
            // written only when no selection exists.
            writeSelectionPoly();

            if (selectionExists == false)
            {
                WriteMapquestRoute(routingMode);
                WriteMapquestRouteShortest(routingMode);
                WriteGoogleRoute(routingMode);
                WriteORSRoute(routingMode);
                writeMarkRed();
                writeMarkYellow();
                writeMarkGreen();
                writeMarkBlue();
            }

            // The two end calls close Document and then kml, in the reverse order of how they were
            // opened.
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            kmlWriter.Flush();
            kmlWriter.Close();
            // Clearing the field after Close lets the next export create a new writer, since a
            // closed writer cannot be written to again.
            kmlWriter = null;
        }

        /// <summary>
        /// Writes one Style element per id used by the route and marker writers. KML colors are hex
        /// in alpha, blue, green, red order, so the first two digits set opacity. Icon hrefs are
        /// relative, so Google Earth looks for the images next to the KML file.
        /// </summary>
        public void writeStyles()
        {
            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "selectionPoly");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ffff0000");
            kmlWriter.WriteElementString("width", "3");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteStartElement("PolyStyle");
            // An alpha of 00 makes the polygon fill invisible, so only the selection outline
            // shows.
            kmlWriter.WriteElementString("color", "00ffffff");
            kmlWriter.WriteEndElement();//end polystyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "position");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "0.6");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "positioncross3.png");
            kmlWriter.WriteEndElement();//end Icon
            kmlWriter.WriteEndElement();//end IconStyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineGoogleCar");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ff00008b");
            kmlWriter.WriteElementString("width", "4");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineGoogleFoot");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ff00008b");
            kmlWriter.WriteElementString("width", "5");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineMapquestFoot");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ff8b0000");
            kmlWriter.WriteElementString("width", "5");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineMapquestBicycle");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ff8b0000");
            kmlWriter.WriteElementString("width", "4");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineMapquestCar");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ff8b0000");
            kmlWriter.WriteElementString("width", "4");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineMapquestCarShortest");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ffe16941");
            kmlWriter.WriteElementString("width", "4");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            //bing
            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineBingFoot");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ffff00ff");
            kmlWriter.WriteElementString("width", "5");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routeLineBingCar");
            kmlWriter.WriteStartElement("LineStyle");
            kmlWriter.WriteElementString("color", "ffff00ff");
            kmlWriter.WriteElementString("width", "4");
            kmlWriter.WriteEndElement();//end linestyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routePointA");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "1.2");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "markerA.png");
            kmlWriter.WriteEndElement();//end Icon
            kmlWriter.WriteEndElement();//end IconStyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "routePointB");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "1.2");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "markerB.png");
            kmlWriter.WriteEndElement();/*end Icon*/
            kmlWriter.WriteEndElement();/*end IconStyle*/
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "red_pushpin");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "1.1");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "pushpin_rood.png");
            kmlWriter.WriteEndElement();//end Icon
            kmlWriter.WriteEndElement();//end IconStyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "yellow_pushpin");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "1.1");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "pushpin_geel.png");
            kmlWriter.WriteEndElement();/*end Icon*/
            kmlWriter.WriteEndElement();/*end IconStyle*/
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "green_pushpin");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "1.1");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "pushpin_groen.png");
            kmlWriter.WriteEndElement();//end Icon
            kmlWriter.WriteEndElement();//end IconStyle
            kmlWriter.WriteEndElement();//end style

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "blue_pushpin");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "1.1");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "pushpin_blauw.png");
            kmlWriter.WriteEndElement();//end Icon
            kmlWriter.WriteEndElement();//end IconStyle
            kmlWriter.WriteEndElement();//end style
        }

        /// <summary>
        /// Writes a placemark at the main map position using the "position" style, with a camera
        /// view on the same point.
        /// </summary>
        private void writePositionPlacemark()
        {
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            kmlWriter.WriteElementString("styleUrl", "#position");
            writeLookAt();
            kmlWriter.WriteStartElement("Point");
            // KML coordinates put longitude before latitude, so PuntLonLatString is used rather
            // than the point's own lat, lng order.
            kmlWriter.WriteElementString("coordinates", PuntLonLatString(MainMapPosition));//google earth requires longitude first
            kmlWriter.WriteEndElement();//end point
            kmlWriter.WriteEndElement();/*end placemark*/

        }

        /// <summary>
        /// Writes a camera view looking straight down at the main map position, with the distance
        /// derived from the current zoom.
        /// </summary>
        private void writeLookAt()
        {
            kmlWriter.WriteStartElement("LookAt");
            kmlWriter.WriteElementString("longitude", MakeWebStringFromDouble(MainMapPosition.Lng));
            kmlWriter.WriteElementString("latitude", MakeWebStringFromDouble(MainMapPosition.Lat));
            // scaleToRange converts the map zoom into a viewing distance.
            kmlWriter.WriteElementString("range", scaleToRange(MainMapZoom).ToString());
            kmlWriter.WriteElementString("heading", "0");
            kmlWriter.WriteElementString("tilt", "0");
            // clampToGround places the view point on the terrain and ignores altitude.
            kmlWriter.WriteElementString("altitudeMode", "clampToGround");
            kmlWriter.WriteEndElement();/*end lookat*/
        }

        /// <summary>
        /// Writes a red pushpin placemark at markposRo, with a camera view on the main map
        /// position.
        /// </summary>
        private void writeMarkRed()
        {
            // An empty position means no red marker is set, so no placemark is written.
            if (markposRo == PointLatLng.Empty)
                return;
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#red_pushpin");
            kmlWriter.WriteStartElement("Point");
            kmlWriter.WriteElementString("coordinates", PuntLonLatString(markposRo));//google earth requires longitude first
            kmlWriter.WriteEndElement();//end point
            kmlWriter.WriteEndElement();/*end placemark*/
        }

        /// <summary>
        /// Same as the red marker, using markposGe and the yellow pushpin style.
        /// </summary>
        private void writeMarkYellow()
        {
            if (markposGe == PointLatLng.Empty)
                return;
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#yellow_pushpin");
            kmlWriter.WriteStartElement("Point");
            kmlWriter.WriteElementString("coordinates", PuntLonLatString(markposGe));//google earth requires longitude first
            kmlWriter.WriteEndElement();//end point
            kmlWriter.WriteEndElement();/*end placemark*/
        }

        /// <summary>
        /// Same as the red marker, using markposGr and the green pushpin style.
        /// </summary>
        private void writeMarkGreen()
        {
            if (markposGr == PointLatLng.Empty)
                return;
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#green_pushpin");
            kmlWriter.WriteStartElement("Point");
            kmlWriter.WriteElementString("coordinates", PuntLonLatString(markposGr));//google earth requires longitude first
            kmlWriter.WriteEndElement();//end point
            kmlWriter.WriteEndElement();/*end placemark*/
        }

        /// <summary>
        /// Same as the red marker, using markposBl and the blue pushpin style.
        /// </summary>
        private void writeMarkBlue()
        {
            if (markposBl == PointLatLng.Empty)
                return;
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#blue_pushpin");
            kmlWriter.WriteStartElement("Point");
            kmlWriter.WriteElementString("coordinates", PuntLonLatString(markposBl));//google earth requires longitude first
            kmlWriter.WriteEndElement();//end point
            kmlWriter.WriteEndElement();/*end placemark*/
        }
    }
}
