using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using GMap.NET.WindowsForms;
using GMap.NET;
using System.Windows.Forms;

namespace velmelix
{
    public class importHybridRoute1
    {
        /// <summary>
        /// Set by importGRouteAndWaypoints from the dialog or from its argument.
        /// checkForValidHybridRoute reads this same path.
        /// </summary>
        private static string fileToImport = "";
        /// <summary>
        /// Shared by both import passes and filled in by prepareXmlSettings before each reader is
        /// created.
        /// </summary>
        public static XmlReaderSettings xmlSettings = new XmlReaderSettings();
        public static string dec_sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Holds the subtree reader of the rtept being read. It is cleared after each import pass.
        /// </summary>
        public static XmlReader details;
        /// <summary>
        /// This list is static and is replaced by a new list at the start of each waypoint import;
        /// it is then assigned to HrMain.Waypoints as the same list object.
        /// </summary>
        private static List<WayPoint> newWayPoints = new List<WayPoint>();
        private List<RoutePoint> newRoutePoints = new List<RoutePoint>();
        /// <summary>
        /// These four counts are filled in by checkForValidHybridRoute from closing-tag counts in
        /// the raw file text.
        /// </summary>
        private int aantalWpt;
        private int aantalTrk;
        private int aantalRte;
        private int aantalRteSeg;

        public importHybridRoute1()
        {
        }
        // 1: ------------------------- helpers
        private bool checkForValidHybridRoute()
        {
            // The whole file is read as text and closing tags are counted by regex. Tags inside
            // comments or CDATA are counted too.
            StreamReader sr = new StreamReader(fileToImport);
            string text = sr.ReadToEnd();
            MatchCollection mc = Regex.Matches(text, "</wpt>");
            aantalWpt = mc.Count;
            MatchCollection mctrk = Regex.Matches(text, "</trk>");
            aantalTrk = mctrk.Count;
            MatchCollection mcrte = Regex.Matches(text, "</rte>");
            aantalRte = mcrte.Count;
            MatchCollection mcrteseg = Regex.Matches(text, "</rteseg>");
            aantalRteSeg = mcrteseg.Count;
            bool blValidHybrid = true;

            // A hybrid route has one more waypoint than segments. Four wpt and three rteseg pass,
            // while four and four fail with this message.
            if (aantalRteSeg != aantalWpt - 1)
            {
                ValteLor.infoBox.Display("This is not a 'Velmelix Hybrid Route'.\nThe number of waypoints should be the \nnumber of route segments plus one");
                blValidHybrid = false;
            }
            // At least two waypoints, one rte and one rteseg are also required. This check fails
            // without showing a message.
            if (aantalWpt < 2 || aantalRte < 1  || aantalRteSeg < 1)
            {
                blValidHybrid = false;
            }
            return blValidHybrid;
        }
        // 2: ---------------------------
        public static void importGRouteAndWaypoints(string p_HRPath)
        {
            // get filename
            if (p_HRPath == string.Empty)
            {
                // An empty path argument means the user picks the file. Cancelling or an empty
                // file name stops the import before HrMain is touched.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "GPX files|*.gpx";
                dialog.InitialDirectory = MainForm.tracksFolder;
                dialog.Title = "Open GPX file";
                DialogResult theDialogResult = dialog.ShowDialog();
                if (theDialogResult == DialogResult.OK)
                {
                    if (dialog.FileName != string.Empty)
                    {
                        // The chosen folder becomes the next starting folder only when
                        // UseLastTracksFolder is set.
                        if (MainForm.UseLastTracksFolder)
                        {
                            MainForm.tracksFolder = Path.GetDirectoryName(dialog.FileName);
                        }
                        fileToImport = dialog.FileName;
                    }
                    else
                    {
                        ValteLor.infoBox.Display("No file selected");
                        return;
                    }
                }
                else
                {
                    ValteLor.infoBox.Display("No file selected");
                    return;
                }
            }
            else
            {
                fileToImport = p_HRPath;
            }

            // import the tracks ------------------------
            MainForm.HrMain.Clear(); // om te beginnen

            // HrMain is cleared first so both passes fill an empty route. Waypoints are read
            // before segments. Both return values are ignored, so a missing file shows its message
            // once for each pass.
            importHybridWaypoints(fileToImport);
            importHybridRoute(fileToImport);
        }
        // 3: ---------------------------
        public static void prepareXmlSettings()
        {
            // CheckCharacters off lets the reader accept characters that fail XML's character
            // checks. A DTD is parsed, but with no resolver external resources are not fetched.
            // Whitespace is skipped, so Read lands on elements and text.
            xmlSettings.CheckCharacters = false; // was missing in GPXimport
            xmlSettings.DtdProcessing = DtdProcessing.Parse;
            xmlSettings.XmlResolver = null;
            xmlSettings.IgnoreComments = false;
            xmlSettings.IgnoreWhitespace = true;
            xmlSettings.ValidationType = ValidationType.None;
            // Auto conformance accepts either a whole document or a fragment.
            xmlSettings.ConformanceLevel = ConformanceLevel.Auto;
        }
        // 4: ---------------------------
        public static bool importHybridWaypoints(string p_inputFile)
        {

            if (!File.Exists(p_inputFile))
            {
                ValteLor.infoBox.Display("The file '" + p_inputFile + "' does not exist");
                return false;
            }

            prepareXmlSettings();           // was einmalig
            // A missing file returns false above. Past this point the method returns true even
            // when an error was shown.
            XmlReader reader = XmlReader.Create(p_inputFile, xmlSettings);

            string strStatus = "";
            string strName = "";
            string strDescription = "";
            string strAddress = "";
            string strElevation = "";
            string strLat = "";
            string strLon = "";
            bool waypntStarted = false;
            // Counts finished waypoints from 0 and becomes each waypoint's Tag and SequenceNr.
            int nodeNr = 0;

            // bepaal pointlatlng
            PointLatLng pll = PointLatLng.Empty;

            // ---- waypoints ----------
            newWayPoints = new List<WayPoint>();
            WayPoint pnt = new WayPoint();

            try
            {
                // het bestand is bekend. Verwerk het
                while (reader.Read())
                {
                    // A wpt start creates the waypoint. Missing lat or lon attributes make
                    // GetAttribute return null, which throws and ends this pass through the
                    // general catch.
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "wpt"))
                    {
                        waypntStarted = true;
                        pnt = new WayPoint();
                        strLat = reader.GetAttribute("lat").Replace(".", dec_sep);
                        strLon = reader.GetAttribute("lon").Replace(".", dec_sep);
                        pll.Lat = Convert.ToDouble(strLat);
                        pll.Lng = Convert.ToDouble(strLon);
                        pnt.Position = pll;
                        pnt.Tag = nodeNr;
                        pnt.SequenceNr = nodeNr;
                    }
                    // Child elements are taken only between a wpt start and its end, so names and
                    // descriptions of the route or segments are not read as waypoint data.
                    // ReadString leaves the reader on the child's end tag, and the remaining tests
                    // in this iteration see that node.
                    if (waypntStarted && (reader.NodeType == XmlNodeType.Element) && (reader.Name == "name"))
                    {
                        strName = reader.ReadString();
                        pnt.Name = strName;
                    }
                    if (waypntStarted && (reader.NodeType == XmlNodeType.Element) && (reader.Name == "desc"))
                    {
                        strDescription = reader.ReadString();
                        pnt.Description = strDescription;
                    }
                    if (waypntStarted && (reader.NodeType == XmlNodeType.Element) && (reader.Name == "address"))
                    {
                        strAddress = reader.ReadString();
                        pnt.Address = strAddress;
                    }
                    if (waypntStarted && (reader.NodeType == XmlNodeType.Element) && (reader.Name == "ele"))
                    {
                        strElevation = reader.ReadString();
                        // An elevation of "0" or empty leaves Elevation unset. Any other value is
                        // rounded to a whole number, so "12.6" gives 13.
                        if (strElevation != "0" && strElevation != string.Empty)
                        {
                            double dblVal = Math.Round(Convert.ToDouble(strElevation.Replace(".", dec_sep)), 0);
                            pnt.Elevation = dblVal;
                        }
                    }
                    // Only a closing wpt tag adds the waypoint and advances the counter.
                    if (waypntStarted && (reader.NodeType == XmlNodeType.EndElement) && (reader.Name == "wpt"))
                    {
                        newWayPoints.Add(pnt);
                        nodeNr++;
                        waypntStarted = false;
                    }
                }
                // The list is assigned only after the whole file is read. An exception skips this
                // assignment, so a partly read list never reaches HrMain.
                MainForm.HrMain.Waypoints = newWayPoints;
            }
            catch (XmlException exx)
            {
                // XML syntax errors get a short message. Any other exception shows its stack trace
                // and message.
                strStatus = "load 216: " + exx.Message; ;
                ValteLor.infoBox.Display(strStatus);
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("loadGPX 222: " + ex.StackTrace + "\n\n" + ex.Message.ToString());
            }
            // The reader is closed after success and after a caught error alike.
            reader.Close();
            reader = null;
            details = null;
            return true;
        }
        // 6: ---------------------------
        public static bool importHybridRoute(string p_inputFile)
        {
            string strRouteName = "";
            string strRteType = "";
            string strRouteDescription = "";     // bvb: "32 km mtb"

            // Starts at -1 so that the first rteseg gets 0.
            int theRteSegSeqNr = -1;

            if (!File.Exists(p_inputFile))
            {
                ValteLor.infoBox.Display("The file '" + p_inputFile + "' does not exist");
                return false;
            }

            prepareXmlSettings();           // was einmalig
            XmlReader reader = XmlReader.Create(p_inputFile, xmlSettings);
            string strStatus = "";
            string strRoutePnt = "";
            string strLat = "";
            string strLon = "";
            string strElevation = "";

            // bepaal pointlatlng
            PointLatLng pll = PointLatLng.Empty;
            // Replaced at each rteseg start, so each segment gets its own list of route points.
            List<RoutePoint> newRteSegRoutePoints = new List<RoutePoint>();

            try
            {
                // het bestand is bekend. Verwerk het
                bool rteStarted = false;
                // These three flags form a small state machine: inside rte before any segment,
                // inside rteseg before its first point, and among a segment's points. Each flag
                // decides which child elements are read.
                bool rteSegStarted = false;
                bool rteptStarted = false;

                while (reader.Read())
                {
                    // name and desc are read only in the rte state, which ends at the first
                    // rteseg. Names inside segments or points are therefore not taken as the route
                    // name.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "rte")
                    {
                        rteStarted = true;
                        rteSegStarted = false;
                        rteptStarted = false;
                    }
                    if (rteStarted && reader.NodeType == XmlNodeType.Element && reader.Name == "name")
                    {
                        strRouteName = reader.ReadString();               // volledige naam
                    }
                    if (rteStarted && reader.NodeType == XmlNodeType.Element && reader.Name == "desc")
                    {
                        strRouteDescription = reader.ReadString();
                    }

                    // A new segment resets the point list. theRteSegSeqNr rises by one for each
                    // rteseg.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "rteseg")
                    {
                        rteStarted = false;
                        rteSegStarted = true;
                        rteptStarted = false;
                        theRteSegSeqNr++;
                        newRteSegRoutePoints = new List<RoutePoint>();
                    }
                    // The first rtept leaves the segment state, so a type element is read only
                    // when it comes before the segment's first point. That same rtept is then
                    // handled by the test at 594 in this iteration.
                    if (rteSegStarted && reader.NodeType == XmlNodeType.Element && reader.Name == "rtept")
                    {
                        rteStarted = false;
                        rteSegStarted = false;
                        rteptStarted = true;
                    }
                    if (rteSegStarted && reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                    {
                        strRteType = reader.ReadString();                   // routeType
                    }
                    // Every rtept met while rteptStarted holds adds a point. That state lasts
                    // until the next rte or rteseg start.
                    if (rteptStarted && reader.NodeType == XmlNodeType.Element && reader.Name == "rtept")
                    {
                        strLat = reader.GetAttribute("lat").Replace(".", dec_sep);
                        strLon = reader.GetAttribute("lon").Replace(".", dec_sep);
                        pll.Lat = Convert.ToDouble(strLat);
                        pll.Lng = Convert.ToDouble(strLon);
                        RoutePoint rpt = new RoutePoint();
                        rpt.Position = pll;
                        rpt.Elevation = 0;
                        // The subtree reader covers only this rtept. Of its children, only ele is
                        // used, and elements such as name or time are passed over.
                        details = reader.ReadSubtree();
                        while (details.Read())
                        {
                            if (details.NodeType == XmlNodeType.Element && details.Name == "ele")
                            {
                                strElevation = details.ReadElementContentAsString();
                                // As for waypoints, "0" or empty keeps elevation 0, and other
                                // values are rounded to a whole number.
                                if (strElevation != "0" && strElevation != string.Empty)
                                {
                                    double dblVal = Math.Round(Convert.ToDouble(strElevation.Replace(".", dec_sep)), 0);
                                    rpt.Elevation = dblVal;
                                }
                            }
                        }
                        newRteSegRoutePoints.Add(rpt);
                    }
                    // At a closing rteseg, a segment with at least two points is added to HrMain.
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "rteseg")
                    {
                        // A segment with zero or one point is not added, and the message below is
                        // shown instead.
                        if (newRteSegRoutePoints.Count > 1)
                        {
                            RouteSegment rs;
                            // Only the exact text "automatic" gives an automatic segment, and any
                            // other text gives a manual one. strRteType is not reset per segment,
                            // so a segment without a type element reuses the previous segment's
                            // type.
                            if (strRteType == "automatic")
                            {
                                rs =
                                    new RouteSegment(newRteSegRoutePoints, "", ValteLor.RouteTypes.HRautomaticSegment, "");
                            }
                            else
                            {
                                rs =
                                    new RouteSegment(newRteSegRoutePoints, "", ValteLor.RouteTypes.HRmanualSegment, "");
                            }
                            MainForm.HrMain.AddRouteSegment(rs);
                        }
                        else
                        {
                            ValteLor.infoBox.Display("No points in route segment " );
                        }
                    }
                }
                // The route name is set only after the whole file is read, and stays "" when rte
                // has no name element.
                MainForm.HrMain.Name = strRouteName;
            }
            catch (XmlException exx)
            {
                strStatus = "load 216: " + exx.Message; ;
                ValteLor.infoBox.Display(strStatus);
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("loadGPX 222: " + ex.StackTrace + "\n\n" + ex.Message.ToString());
            }
            reader.Close();
            reader = null;
            details = null;
            return true;
        }
    }
}
