using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.MapProviders;
using System.Resources;
using ValteLor;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Emits the current selection rectangle as a closed, tessellated polygon placemark styled
        /// "#selectionPoly": Placemark &gt; name, LookAt, styleUrl, Polygon &gt; tessellate,
        /// outerBoundaryIs &gt; LinearRing &gt; coordinates. Five elements are opened and five are
        /// closed, so the writer ends at the same depth it started at.
        /// </summary>
        public void writeSelectionPoly()
        {
            RectLatLng m = selectedPoly;
            // A rectangle whose top-left latitude and longitude are both exactly 0.0 is treated as
            // "nothing selected", and nothing is written. This also skips a genuine selection
            // whose corner lies exactly at 0,0.
            if (m.Lat == 0.0 && m.Lng == 0.0)
            {
                return;
            }
            string topleftString = general.PuntLonLatString(m.LocationTopLeft);
            // Corner strings are built longitude first, because KML coordinates are lon,lat. Going
            // by the values used, the string in bottomLeftString pairs the right edge's longitude
            // with the top latitude, and bottomRightString pairs the left edge's longitude with
            // the bottom latitude.
            string bottomLeftString = general.MakeWebStringFromDouble(m.LocationRightBottom.Lng) + "," + general.MakeWebStringFromDouble(m.LocationTopLeft.Lat);
            string bottomRightString = general.MakeWebStringFromDouble(m.LocationTopLeft.Lng) + "," + general.MakeWebStringFromDouble(m.LocationRightBottom.Lat);
            string toprightString = general.PuntLonLatString(m.LocationRightBottom);
            
            // start Placemark
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "selection");
            // writeLookAt is called after the name and before the styleUrl, so its output lands
            // inside this Placemark. The same order is used in every placemark writer below.
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#selectionPoly");
            kmlWriter.WriteStartElement("Polygon");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteStartElement("outerBoundaryIs");
            kmlWriter.WriteStartElement("LinearRing");
            kmlWriter.WriteStartElement("coordinates");
            // The ring is top-left, then (right, top), then bottom-right, then (left, bottom), and
            // back to top-left. For left 4.0, right 5.0, top 52.0 and bottom 51.0, that gives the
            // corners 4,52 5,52 5,51 4,51 4,52. Repeating the first corner closes the LinearRing,
            // as KML requires.
            kmlWriter.WriteValue(topleftString + " " + bottomLeftString + " " + toprightString + " " + bottomRightString + " " + topleftString);            
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            //end placemark
            kmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Writes an unnamed point placemark for the route start, styled "#routePointA". Its
        /// coordinates are formatted by general.PuntLonLatString.
        /// </summary>
        private void writeRoutemarkA(PointLatLng routeA)
        {
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#routePointA");
            kmlWriter.WriteStartElement("Point");
            kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(routeA));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Same as writeRoutemarkA, but for the route end, styled "#routePointB".
        /// </summary>
        private void writeRoutemarkB(PointLatLng routeB)
        {
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#routePointB");
            kmlWriter.WriteStartElement("Point");
            kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(routeB));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the MapQuest route for travelMode as a LineString placemark. It returns false and
        /// writes nothing when the MapQuest overlay is hidden; otherwise it returns true.
        /// </summary>
        private bool WriteMapquestRoute(string travelMode)
        {
            if (!ovlRouteMapQuest.IsVisibile)
            {
                return false;
            }
            // Only the first route writer that runs while setABmarks is true emits the A/B
            // markers. Clearing the flag here keeps the later Google, ORS or shortest writers from
            // duplicating them in the same file.
            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "Mapquestroute");
            writeLookAt();
            // Only "pedestrian", "bicycle" and "car" are handled. Any other value writes no
            // styleUrl and leaves the shared punten field holding whatever points it was last
            // given, and those points are then written as the line.
            switch (travelMode)
            {
                case "pedestrian":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestFoot");
                    punten = this.MapqPed.Points;
                    break;
                case "bicycle":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestBicycle");
                    punten = this.MapqBic.Points;
                    break;

                case "car":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestCar");
                    punten = this.MapqFast.Points;
                    break;
            }
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(punten));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Writes the MapQuest shortest-distance route, always with the car-shortest style. It
        /// returns false when its overlay is hidden or MapqSho is null, which guards the Points
        /// access below.
        /// </summary>
        private bool WriteMapquestRouteShortest(string travelMode)
        {
            if (!ovlRouteMapQuestShortest.IsVisibile)
            {
                return false;
            }
            if (this.MapqSho == null)
            {
                return false;
            }
            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "MapquestrouteShortest");
            writeLookAt();
            kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestCarShortest");
            punten = this.MapqSho.Points;
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(punten));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Writes the Google route from mRoute1, using the foot style for "pedestrian" and the car
        /// style for anything else. A route with fewer than two points is skipped, because it
        /// cannot form a line.
        /// </summary>
        private bool WriteGoogleRoute(string travelMode)
        {
            // In bicycle mode no Google line is exported, even if one is shown on the map.
            if (currentRoutingMode == "bicycle")
            {
                return false;
            }
            if (this.mRoute1 == null)
            {
                return false;
            }
            if (this.mRoute1.Points.Count < 2)
            {
                return false;
            }
            if (!ovlRouteGoogle.IsVisibile)
            {
                return false;
            }
            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "Googleroute");
            writeLookAt();
            switch (travelMode)
            {
                case "pedestrian":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineGoogleFoot");
                    break;

                default:
                    kmlWriter.WriteElementString("styleUrl", "#routeLineGoogleCar");
                    break;
            }
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            List<PointLatLng> pointsGoogle = this.mRoute1.Points;
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(pointsGoogle));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Writes the ORS route as a placemark named "Bingroute" with the "#routeLineBing…" styles.
        /// It is skipped in bicycle mode or when the ORS overlay is hidden.
        /// </summary>
        private bool WriteORSRoute(string travelMode)
        {
            if (currentRoutingMode == "bicycle")
            {
                return false;
            }
            if (!ovlRouteORS.IsVisibile)
            {
                return false;
            }
            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "Bingroute");
            writeLookAt();
            // Only "pedestrian" and "car" pick a source; any other mode reuses the previous
            // contents of punten, with no styleUrl written.
            switch (travelMode)
            {
                case "pedestrian":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineBingFoot");
                    punten = this.ORSPed.Points;
                    break;
                case "car":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineBingCar");
                    punten = this.ORSCar.Points;
                    break;
            }
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(punten));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Joins route points into a KML coordinates string. A null or empty list gives "", so the
        /// coordinates element is written empty instead of throwing.
        /// </summary>
        private string generateRoutePoints(List<PointLatLng> thisRoute)
        {
            StringBuilder trackPoints = new StringBuilder();
            if (thisRoute == null)
            {
                return "";
            }
            if (thisRoute.Count == 0)
            {
                return "";
            }
            // Each point is followed by one space, so the result ends with a trailing space. Two
            // points give "p1 p2 ", where each pi is the text from general.PuntLonLatString; KML
            // accepts whitespace-separated tuples.
            for (int i = 0, loopTo = thisRoute.Count; i < loopTo; i++)
            {
                trackPoints.Append(general.PuntLonLatString(thisRoute[i]));
                trackPoints.Append(" ");
            }
            return trackPoints.ToString();
        }

        /// <summary>
        /// Formats longitude, then latitude, each with the "N5" format in the en-US culture. That
        /// means a dot decimal separator and five decimals regardless of the user's locale: Lng 4.9
        /// and Lat 52.37 give "4.90000,52.37000".
        /// </summary>
        private string xxpuntLatLonString(GMap.NET.PointLatLng punt)
        {
            return punt.Lng.ToString("N5", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "," + punt.Lat.ToString("N5", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }

        /// <summary>
        /// Looks up a fixed value for a zoom level, and the value shrinks as the level grows.
        /// </summary>
        private double scaleToRange(double mScale)
        {
            double myScale;
            // see http://msdn.microsoft.com/en-us/library/aa940990.aspx
            int goodScale = (int)mScale;
            // The fraction is truncated before the lookup, so 12.7 and 12.0 both give 18000.
            switch (goodScale)
            {
                case 5:
                    {
                        myScale = 2418000.0d;
                        break;
                    }

                case 6:
                    {
                        myScale = 1200000.0d;
                        break;
                    }

                case 7:
                    {
                        myScale = 750000.0d;
                        break;
                    }

                case 8:
                    {
                        myScale = 357000.0d;
                        break;
                    }

                case 9:
                    {
                        myScale = 170000.0d;
                        break;
                    }

                case 10:
                    {
                        myScale = 85000.0d;
                        break;
                    }

                case 11:
                    {
                        myScale = 40000.0d;
                        break;
                    }

                case 12:
                    {
                        myScale = 18000.0d;
                        break;
                    }

                case 13:
                    {
                        myScale = 10000.0d;
                        break;
                    }

                case 14:
                    {
                        myScale = 4500.0d;
                        break;
                    }

                case 15:
                    {
                        myScale = 2300.0d;
                        break;
                    }

                case 16:
                    {
                        myScale = 1200.0d;
                        break;
                    }

                case 17:
                    {
                        myScale = 650.0d;
                        break;
                    }

                case 18:
                    {
                        myScale = 300.0d;
                        break;
                    }

                case 19:
                    {
                        myScale = 180.0d;
                        break;
                    }

                case 20:
                    {
                        myScale = 65.0d;
                        break;
                    }

                case 21:
                    {
                        myScale = 45.0d;
                        break;
                    }

                // Levels outside 5–21, such as 4 or 22, all fall back to 1000.
                default:
                    {
                        myScale = 1000.0d;
                        break;
                    }
            }
            return myScale;
        }
        
        /// <summary>
        /// Opens velmelix.kml from the active data folder through InternetConnection.OpenLink. The
        /// file is expected to have been written there already.
        /// </summary>
        public void startEarth()
        {
            try
            {
                InternetConnection.OpenLink(System.IO.Path.Combine(Program.VelmelixActiveDataFolder, "velmelix.kml"));
            }
            catch
            {
                // Any exception from the open, whatever its cause, is reported with the same
                // message box and is not rethrown.
                ValteLor.infoBox.Display("Cannot start Google Earth", "Error");
            }
        }

        /// <summary>
        /// Builds the ordered point list used for multi-point routing: A, then each waypoint
        /// marker, then B. It returns null when either endpoint marker is not on the route marker
        /// overlay.
        /// </summary>
        public static List<PointLatLng> MakeRouteMarkerList()
        {
            if (!ovlRouteMarkers.Markers.Contains(markRouteA))
                return null;

            if (!ovlRouteMarkers.Markers.Contains(markRouteB))
                return null;

            // The new list is also stored in the static RouteMarkers field, replacing any earlier
            // list, so other code reading that field sees this latest build.
            RouteMarkers = new List<PointLatLng>();
            RouteMarkers.Add(markRouteA.Position);

            // The points come from the markers on ovlWaypoints, not from WaypointList, and keep
            // the overlay's order. With two waypoints the result has four points. The typed
            // foreach casts each marker, so a marker that is not a WayPoint throws
            // InvalidCastException.
            foreach (WayPoint m in ovlWaypoints.Markers)
            {
                RouteMarkers.Add(m.Position);
            }

            RouteMarkers.Add(markRouteB.Position);
            return RouteMarkers;
        }

        /// <summary>
        /// Fills the routeALat/routeALon/routeBLat/routeBLon string fields that the MapQuest and
        /// Google requests read. With p_useWaypointList the ends are the first and last
        /// WaypointList entries; otherwise they are the A and B marker positions.
        /// </summary>
        private void defineLatLons(bool p_useWaypointList)
        {
            if (p_useWaypointList)
            {
                // This branch indexes [0] and [Count - 1], so it needs at least one waypoint, and
                // with exactly one the start and end coincide. In this file it is reached only
                // after useWaypointRoutingMode has confirmed at least two waypoints.
                routeALat = general.MakeWebStringFromDouble(MainForm.WaypointList[0].Position.Lat);
                routeALon = general.MakeWebStringFromDouble(MainForm.WaypointList[0].Position.Lng);
                routeBLat = general.MakeWebStringFromDouble(MainForm.WaypointList[MainForm.WaypointList.Count - 1].Position.Lat);
                routeBLon = general.MakeWebStringFromDouble(MainForm.WaypointList[MainForm.WaypointList.Count - 1].Position.Lng);
            }
            else
            {
                routeALat = general.MakeWebStringFromDouble(markRouteA.Position.Lat);
                routeALon = general.MakeWebStringFromDouble(markRouteA.Position.Lng);
                routeBLat = general.MakeWebStringFromDouble(markRouteB.Position.Lat);
                routeBLon = general.MakeWebStringFromDouble(markRouteB.Position.Lng);
            }
        }

        /// <summary>
        /// The transportMode argument is ignored and "pedestrian" is always requested. The result
        /// is stored in mapquestPointsFas, the same field the bicycle and fastest variants use. The
        /// method contains no await, so it runs to completion on the calling thread before the Task
        /// it returns is handed back.
        /// </summary>
        public async Task makeMapQuestPed(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            mapquestPointsFas = GetMapquestXML("pedestrian", startlat, startLon, endLat, endLon, true);
        }

        public async Task makeMapQuestBic(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            mapquestPointsFas = GetMapquestXML("bicycle", startlat, startLon, endLat, endLon, true);
        }

        /// <summary>
        /// Requests the MapQuest "fastest" route. Like the other MapQuest wrappers, it completes
        /// synchronously because it has no await.
        /// </summary>
        public async Task makeMapQuestFas(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            mapquestPointsFas = GetMapquestXML("fastest", startlat, startLon, endLat, endLon, true);
        }
        /// <summary>
        /// The only MapQuest wrapper that writes mapquestPointsSho, which keeps the shortest route
        /// apart from the fastest one.
        /// </summary>
        public async Task makeMapQuestSho(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            mapquestPointsSho = GetMapquestXML("shortest", startlat, startLon, endLat, endLon, true);
        }

        /// <summary>
        /// Synchronously stores makeGoogleRoute's result in googlePoints. transportMode is passed
        /// through as given, such as "walking", "bicycling" or "driving".
        /// </summary>
        public void makeGoogleroutes(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            // get waypoints from Google
            googlePoints = makeGoogleRoute(transportMode, startlat, startLon, endLat, endLon);
        }

        /// <summary>
        /// Awaits ORS with the fixed profile "foot-walking" and ignores transportMode. The points
        /// land in the shared ORSPoints field.
        /// </summary>
        public async Task getORSPedRoute(List<PointLatLng> p_waypoints, string transportMode)
        {
            ORSPoints = await ORSRouting.GetORSRoute(p_waypoints, "foot-walking");
        }

        public async Task getORSBicRoute(List<PointLatLng> p_waypoints, string transportMode)
        {
            ORSPoints = await ORSRouting.GetORSRoute(p_waypoints, "cycling-regular");
        }

        /// <summary>
        /// Unlike the walking and cycling variants, this one passes transportMode through as the
        /// ORS profile, and it also returns the points it stored in ORSPoints.
        /// </summary>
        public async Task<List<PointLatLng>> getORSCarRoute(List<PointLatLng> p_waypoints, string transportMode)
        {
            ORSPoints = await ORSRouting.GetORSRoute(p_waypoints, transportMode);
            return ORSPoints;
        }

        /// <summary>
        /// Decides whether the first and last waypoints may stand in for a missing A or B marker.
        /// The user is asked only when there are at least two waypoints, and only an explicit Yes
        /// returns true.
        /// </summary>
        private bool useWaypointRoutingMode()
        {
            // With zero or one waypoint, no usable start/end pair exists, so the method declines
            // without showing a dialog.
            if (WaypointList.Count < 2)
                return false;

            var uitkomst = ValteLor.infoBox.Display("Starting point and end point not defined, do you want to use the first and last waypoint as starting point and end point?",
                                    "Missing info", "Yes", "No");
            if (uitkomst == DialogResult.Yes)
                return true;

            return false;
        }

        /// <summary>
        /// Calculates walking routes from every enabled provider and shows them. The method returns
        /// early without changing anything when there is no network, or when an endpoint is missing
        /// and the user declines the waypoint fallback.
        /// </summary>
        private async Task MakeRouteFoot()
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            // A missing A marker is checked before B. If A exists but B is missing, the waypoint
            // fallback is offered in the same way. Only when both markers are present are the
            // markers themselves used.
            if (!ovlRouteMarkers.Markers.Contains(markRouteA))
            {
                if (useWaypointRoutingMode())
                {
                    defineLatLons(true);
                }
                else
                    return;
            }
            else if (!ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                if (useWaypointRoutingMode())
                {
                    defineLatLons(true);
                }
                else
                    return;
            }
            else
                defineLatLons(false);

            // This only warns; the calculation goes on with all waypoints passed to the providers
            // below.
            if (WaypointList.Count > 20)
                ValteLor.infoBox.Display("Only the first 20 waypoints can be used for route calculation", "Many waypoints!");

            // Labels, current route lists, mode highlighting and old route lines are reset before
            // any provider is called, so results from an earlier mode cannot mix with the new
            // ones.
            resetDistances();
            setActiveRoutingMode("pedestrian");
            this.clearRoutes();
            this.showRouteOverlays(true);

            // aantRoutes counts the enabled providers and is used only in the wait message. The
            // MapQuest and Google calls complete before they return; only ORS is actually awaited.
            int aantRoutes = 0;
            if (useRoutingMapQuestPed)
            {
                aantRoutes += 1;
                makeMapQuestPed("pedestrian", routeALat, routeALon, routeBLat, routeBLon);
            }

            if (useRoutingGooglePed)
            {
                aantRoutes += 1;
                makeGoogleroutes("walking", routeALat, routeALon, routeBLat, routeBLon);
            }

            if (useRoutingORSPed)
            {
                aantRoutes += 1;
                // ORS receives the full marker list from GetRouteMarkers, which can include
                // intermediate waypoints, while MapQuest and Google get only the two endpoint
                // strings.
                await getORSPedRoute(GetRouteMarkers(), "foot-walking");
            }
            

            // The wait message is shown after the data has been fetched, and is hidden again by
            // showWait("", 0) below. The value 30000 is the longest it stays up.
            showWait("Calculating " + aantRoutes.ToString() + " route(s)....", 30000); // max 30 seconds

            if (useRoutingMapQuestPed)
            {
                showMapquestRoute("pedestrian");
            }
            if (useRoutingGooglePed)
            {
                showGoogleRoute("walking");
            }
            if (useRoutingORSPed)
            {
                showORSRoute("foot-walking");
            }
            // 9999 and 99999 are the "no value" markers set in BtnDeleteRouteClick, so each button
            // appears only after a show method has stored a real value between 0 and the marker.
            if (ShortestDistance > 0 && ShortestDistance < 9999)
            {
                this.btnShortestRoute.Visible = true;
            }
            if (FastestTravelTime > 0 && FastestTravelTime < 99999)
            {
                this.btnFastestRoute.Visible = true;
            }

            if (autoZoomToRoute)
                MainMapControl.ZoomAndCenterRoutes(null);

            refreshMapPosition();
            showWait("", 0);
            if (crossmapzzRunning)
                cross4.syncAllRouteMarkers();

            Activate(); // without this the control did not get focus
            MainMapControl.Focus();
        }

        /// <summary>
        /// Same flow as MakeRouteFoot, for cycling. Note that WriteGoogleRoute and WriteORSRoute
        /// skip bicycle mode, so only the MapQuest line is exported to KML for these routes.
        /// </summary>
        private async Task MakeRouteBicycle()
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            if (!ovlRouteMarkers.Markers.Contains(markRouteA))
            {
                if (useWaypointRoutingMode())
                {
                    defineLatLons(true);
                }
                else
                    return;
            }

            else if (!ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                if (useWaypointRoutingMode())
                {
                    defineLatLons(true);
                }
                else
                    return;
            }

            else
                defineLatLons(false);

            if (WaypointList.Count > 20)
                ValteLor.infoBox.Display("Only the first 20 waypoints can be used for route calculation", "Many waypoints!");

            resetDistances();
            setActiveRoutingMode("bicycle");
            this.clearRoutes();
            this.showRouteOverlays(true);

            int aantRoutes = 0;
            if (useRoutingMapQuestBic)
            {
                aantRoutes += 1;
                makeMapQuestBic("bicycle", routeALat, routeALon, routeBLat, routeBLon);
            }

            if (useRoutingGoogleBic)
            {
                aantRoutes += 1;
                makeGoogleroutes("bicycling", routeALat, routeALon, routeBLat, routeBLon);
            }

            if (useRoutingORSBic)
            {
                aantRoutes += 1;
                // ORSPoints briefly holds the marker list, but the awaited call on the next line
                // overwrites it with the route result. Here the ORS route is shown right away,
                // before the wait message appears.
                ORSPoints = MakeRouteMarkerList();
                await getORSBicRoute(GetRouteMarkers(), "cycling-regular");
                showORSRoute("cycling-regular");
            }

            showWait("Calculating " + aantRoutes.ToString() + " route(s)....", 30000); // max 30 seconds

            if (useRoutingMapQuestBic)
            {
                showMapquestRoute("bicycle");
            }
            if (useRoutingGoogleBic)
            {
                showGoogleRoute("bicycling");
            }

            // Same range checks as in MakeRouteFoot. The single & in the travel-time check
            // evaluates both sides, but the result is the same as with &&.
            if (ShortestDistance > 0 && ShortestDistance<9999)
            {
                this.btnShortestRoute.Visible = true;
            }
            if (FastestTravelTime > 0 & FastestTravelTime < 99999)
            {
                this.btnFastestRoute.Visible = true;
            }
            if (autoZoomToRoute)
                MainMapControl.ZoomAndCenterRoutes(null);
            refreshMapPosition();
            showWait("", 0);
            if (crossmapzzRunning)
                cross4.syncAllRouteMarkers();
            MainMapControl.Focus();
        }

        /// <summary>
        /// Same flow as MakeRouteFoot, for driving. It can request two MapQuest routes, fastest and
        /// shortest, which are stored in separate fields and shown separately.
        /// </summary>
        private async Task MakeRouteCar()
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            if (!ovlRouteMarkers.Markers.Contains(markRouteA))
            {
                if (useWaypointRoutingMode())
                {
                    defineLatLons(true);
                }
                else
                    return;
            }
            else if (!ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                if (useWaypointRoutingMode())
                {
                    defineLatLons(true);
                }
                else
                    return;
            }
            else
                defineLatLons(false);

            if (WaypointList.Count > 20)
                ValteLor.infoBox.Display("Only the first 20 waypoints can be used for route calculation", "Too many waypoints!");

            resetDistances();
            setActiveRoutingMode("car");
            this.clearRoutes();

            int aantRoutes = 0;
            this.showRouteOverlays(true);

            if (useRoutingMapQuestCar)
            {
                aantRoutes += 1;
                makeMapQuestFas("fastest", routeALat, routeALon, routeBLat, routeBLon);
            }
            if (useRoutingMapQuestCarShortest)
            {
                aantRoutes += 1;
                makeMapQuestSho("shortest", routeALat, routeALon, routeBLat, routeBLon);
            }
            if (useRoutingGoogleCar)
            {
                aantRoutes += 1;
                makeGoogleroutes("driving", routeALat, routeALon, routeBLat, routeBLon);
            }

            // As in the bicycle flow, ORS is shown immediately after it is awaited, using the
            // "driving-car" profile.
            if (useRoutingORSCar)
            {
                aantRoutes += 1;
                ORSPoints = MakeRouteMarkerList();
                await getORSCarRoute(GetRouteMarkers(), "driving-car");
                showORSRoute("driving-car");
            }

            showWait("Calculating " + aantRoutes.ToString() + " route(s)....", 30000); // max 30 seconds

            if (useRoutingMapQuestCar)
            {
                showMapquestRoute("fastest");
            }

            if (useRoutingMapQuestCarShortest)
            {
                showMapquestRoute("shortest");
            }

            if (useRoutingGoogleCar)
            {
                showGoogleRoute("driving");
            }

            if (ShortestDistance > 0 && ShortestDistance < 9999)
            {
                this.btnShortestRoute.Visible = true;
            }
            if (FastestTravelTime > 0 && FastestTravelTime < 99999)
            {
                this.btnFastestRoute.Visible = true;
            }

            if (autoZoomToRoute)
                MainMapControl.ZoomAndCenterRoutes(null);

            refreshMapPosition();
            showWait("", 0);
            if (crossmapzzRunning)
                cross4.syncAllRouteMarkers();
            MainMapControl.Focus();
        }

        /// <summary>
        /// Records the mode in currentRoutingMode and highlights the matching button. "car",
        /// "fastest" and "shortest" all map to "car", so later checks only ever see car, bicycle,
        /// pedestrian or none.
        /// </summary>
        private void setActiveRoutingMode(string routingMode)
        {
            switch (routingMode)
            {
                case "car":
                case "fastest":
                case "shortest":
                    currentRoutingMode = "car";
                    this.btnRoutingCar.BackColor = routingBackColorActive;
                    this.btnRoutingBicycle.BackColor = routingBackColorInactive;
                    this.btnRoutingFoot.BackColor = routingBackColorInactive;
                    break;

                case "bicycle":
                    currentRoutingMode = "bicycle";
                    this.btnRoutingCar.BackColor = routingBackColorInactive;
                    this.btnRoutingBicycle.BackColor = routingBackColorActive;
                    this.btnRoutingFoot.BackColor = routingBackColorInactive;
                    break;

                case "pedestrian":
                    currentRoutingMode = "pedestrian";
                    this.btnRoutingCar.BackColor = routingBackColorInactive;
                    this.btnRoutingBicycle.BackColor = routingBackColorInactive;
                    this.btnRoutingFoot.BackColor = routingBackColorActive;
                    break;

                case "none":
                    currentRoutingMode = "none";
                    this.btnRoutingCar.BackColor = routingBackColorInactive;
                    this.btnRoutingBicycle.BackColor = routingBackColorInactive;
                    this.btnRoutingFoot.BackColor = routingBackColorInactive;
                    break;

                // An unrecognised mode leaves both currentRoutingMode and the button colours as
                // they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Clicking this control clears any selection rectangle when autoZoomToSelection is on. The
        /// next two handlers do the same for their controls.
        /// </summary>
        private void BtnRoutingAClick(object sender, MouseEventArgs e)
        {
            if (autoZoomToSelection)
                this.MainMapControl.SelectedArea = RectLatLng.Empty;
        }

        private void PxbRoutingBMouseClick(object sender, MouseEventArgs e)
        {
            if (autoZoomToSelection)
                this.MainMapControl.SelectedArea = RectLatLng.Empty;
        }

        private void PxbWaypoint1MouseClick(object sender, MouseEventArgs e)
        {
            if (autoZoomToSelection)
                this.MainMapControl.SelectedArea = RectLatLng.Empty;
        }
        /// <summary>
        /// Deletion works in two stages. The check runs before anything is cleared, so the first
        /// click with routes present removes only the routes, and a later click, when all four
        /// route overlays are already empty, also removes the A/B markers, the waypoints and the
        /// helper markers.
        /// </summary>
        private void BtnDeleteRouteClick(object sender, EventArgs e)
        {
            // if route and waypoints deleted, remove route markers
            if (ovlRouteGoogle.Routes.Count == 0 &&
                ovlRouteMapQuest.Routes.Count == 0 &&
                ovlRouteMapQuestShortest.Routes.Count == 0 &&
                ovlRouteORS.Routes.Count == 0)
            {
                if (crossmapzzRunning)
                    cross4.clearAllRouteMarkers();                
                ovlRouteMarkers.Markers.Remove(markRouteA);
                ovlRouteMarkers.Markers.Remove(markRouteB);
                ovlHybridRoutesAutomatic.Markers.Clear();
                ovlPointsOverRoutes.Clear();
                ovlWaypoints.Markers.Clear();
                WaypointList.Clear();
                setBtnWaypointBackBitmap();
            }
            
            //clear routes
            if (crossmapzzRunning)
                cross4.clearAllRoutes();
            // The 9999 and 99999 marker values make the range checks in MakeRoute* hide the
            // shortest/fastest buttons until new results arrive.
            ShortestDistance = 9999;
            this.btnShortestRoute.Visible = false;
            FastestTravelTime = 99999;
            this.btnFastestRoute.Visible = false;
            ovlRouteGoogle.Routes.Clear();
            ovlRouteMapQuest.Routes.Clear();
            ovlRouteMapQuest.Clear();
            ovlRouteMapQuestShortest.Routes.Clear();
            ovlRouteMapQuestShortest.Clear();
            ovlRouteORS.Routes.Clear();
            resetDistances();
            setActiveRoutingMode("none");
            // Setting mRoute1 to null makes WriteGoogleRoute skip the Google line in later KML
            // exports.
            mRoute1 = null;
            showHideDistancePanel(false);
            if (crossmapzzRunning)
                cross4.clearAllRoutes();
        }

        /// <summary>
        /// Hides every provider and distance label, blanks the distance texts, and empties the
        /// current route point lists for each provider. The route lines on the overlays are left
        /// alone.
        /// </summary>
        private void resetDistances()
        {
            lblGoogle.Visible = false;
            lblGoogle.Visible = false;
            lblORS.Visible = false;
            lblMapQuest.Visible = false;
            lblGPXRoute.Visible = false;
            lblDistanceGoogle.Visible = false;
            lblDistanceMapquest.Visible = false;
            lblDistanceMapquestShortest.Visible = false;
            lblDistanceORS.Visible = false;
            lblDistanceGPXRoute.Visible = false;
            lblDistanceGoogle.Text = "";
            lblDistanceMapquest.Text = "";
            lblDistanceMapquestShortest.Text = "";
            lblDistanceORS.Text = "";
            lblDistanceGPXRoute.Text = "";
            currentRouteMapquestFast.Clear();
            currentRouteMapquestShort.Clear();
            currentRouteGoogle.Clear();
            currentRouteORS.Clear();
        }

        /// <summary>
        /// Builds a label such as "&lt;distance&gt;  (&lt;time&gt;)". It gives "---" when both
        /// values are zero, and the distance followed by "  ---" when only the travel time is zero.
        /// </summary>
        public string DistanceAndTravelTimeLabelText(double p_distance, int p_travelTime)
        {
            if (p_distance == 0 && p_travelTime == 0)
                return  "---" ;
            
            // A zero distance with a non-zero time falls through to the last return, which formats
            // a zero distance with the time.
            if (p_travelTime == 0)
                return geoTools.formattedLength(p_distance, "km", 2) + "  ---" ;

            return geoTools.formattedLength(p_distance, "km", 2) + $"  ({general.formattedTime(p_travelTime)})" ;

        }
        
        /// <summary>
        /// The static properties in this block are shared by every MainForm instance and can be
        /// read without one; most are plain auto-properties holding settings and map state.
        /// </summary>
        static public bool IncludeSpecialMaps { get; set; }
        /// <summary>
        /// Wraps the static waypointList field. defineLatLons, useWaypointRoutingMode and
        /// BtnDeleteRouteClick use this list, while MakeRouteMarkerList reads the waypoint overlay
        /// instead. The setter replaces the list reference instead of copying its contents.
        /// </summary>
        static public List<WayPoint> WaypointList { get { return waypointList; } set => waypointList = value; }
        static public Route HrMain { get; set; }
        static public string HybridRoutingProvider { get; set; }
        static public string HybridRoutingTransportMode{ get; set; }
        static public bool StreetviewStartOnTop { get; set; }
        static public bool StreetviewShowFavourites { get; set; }
        static public bool StreetviewMapFollowsCamera { get; set; }
        static public bool StreetviewShowAddress { get; set; }
        static public bool ShowTagInfoBox { get; set; }
        static public bool ShowTagInfoBoxAuto { get; set; }
        static public bool CheckForUpdate { get; set; }
        static public bool UseCompatibilityMode { get; set; }
        static public bool ShowScaleRuler { get; set; }
        /// <summary>
        /// currentPosition and oldPosition are per-instance, backed by the currentposition and
        /// _oldPosition fields, unlike the static MainMapPosition below.
        /// </summary>
        public PointLatLng currentPosition { get => currentposition; set => currentposition = value; }
        public PointLatLng oldPosition { get => _oldPosition; set => _oldPosition = value; }
        /// <summary>
        /// Backed by the static mapPosition field, so code that uses the field directly and code
        /// that uses this property see the same value.
        /// </summary>
        static public PointLatLng MainMapPosition { get => mapPosition; set => mapPosition = value; }
        static public System.Drawing.Point MainMapCenterPoint { get; set; }
        static public RectLatLng MainMapSelectedArea { get; set; }
        static public int MainMapSelectedAreaIsInView { get; set; }
        static public RectLatLng MainMapViewArea { get; set; }
        static public Rectangle ScreenSize { get; set; }
        static public bool ShowObjectTips { get;set; }
        static public bool UseLastImagesFolder { get; set; }
        static public bool UseLastFavouritesFolder { get; set; }
        static public bool UseLastTracksFolder { get; set; }
        public static List<Bookmark> BookmarkList { get; set; }
        static public PointLatLng AnchorPosition { get; set; }
        static public int AnchorGroupId{ get; set; }
        public static MapCenterMarkerStyles MapCenterMarkerStyle { get; set; }
        public static int MapCenterMarkerSize { get; set; }
        public static int MapCenterMarkerLineWidth { get; set; }
        public static System.Drawing.Color MapCenterMarkerColor { get; set; }

    }
}
