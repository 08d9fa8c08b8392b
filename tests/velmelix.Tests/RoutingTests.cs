/*
 * Tests the main window's routing end to end. Each test sets MainForm's static provider flags and
 * keys, places A and B through the same context-menu handlers a user would, calls a routing or
 * menu handler by reflection and then inspects the static route overlays. The overlays, waypoint
 * list and flags are static and survive between windows, so OpenWithAB clears them first.
 * CloseWindow empties the waypoints again before closing. Some results are awaited with Until,
 * which pumps messages until an overlay fills; others are read as soon as the handler returns.
 * Dialogs that handlers open are operated inside TestWindow.WithModal callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class RoutingTests
    {
        /// <summary>
        /// The same key serves MapQuest and ORS routing; OrsAnswersWithoutAKey… shows that an empty
        /// ORS key gives a license-key message instead of a route.
        /// </summary>
        const string Key = "abcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// B lies east of A (longitude 5.39 against 5.12), and the reverse test relies on this to
        /// tell the two route directions apart.
        /// </summary>
        static readonly PointLatLng A = new PointLatLng(52.09, 5.12), B = new PointLatLng(52.16, 5.39);

        /// <summary>The main window against the stand-in, with A and B set as the map's context menu sets them, and no provider ticked.</summary>
        static MainForm OpenWithAB()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            MainForm.KeyMapQuestRouting = MainForm.KeyORSRouting = Key;
            // Every provider flag is turned off, so only the ones a test switches on produce
            // routes.
            MainForm.useRoutingMapQuestPed = MainForm.useRoutingMapQuestBic = MainForm.useRoutingMapQuestCar = MainForm.useRoutingMapQuestCarShortest = false;
            MainForm.useRoutingGooglePed = MainForm.useRoutingGoogleBic = MainForm.useRoutingGoogleCar = false;
            MainForm.useRoutingORSPed = MainForm.useRoutingORSBic = MainForm.useRoutingORSCar = false;
            MainForm.WaypointList.Clear();
            MainForm.ovlWaypoints.Markers.Clear();
            // the overlays are static: no routes left by an earlier window
            foreach (GMapOverlay o in new[] { MainForm.ovlRouteMapQuest, MainForm.ovlRouteMapQuestShortest, MainForm.ovlRouteGoogle, MainForm.ovlRouteORS, MainForm.ovlRouteGPXRoute, MainForm.ovlTracks })
                o.Routes.Clear();
            // clickPosition is written by reflection, and each menu handler then reads it as if
            // the user had right-clicked there.
            Set(form, "clickPosition", A);
            TestWindow.Call(form, "SetAsStartingPointToolStripMenuItemClick", null, EventArgs.Empty);
            Set(form, "clickPosition", B);
            TestWindow.Call(form, "SetAsDestinationToolStripMenuItemClick", null, EventArgs.Empty);
            return form;
        }

        /// <summary>Closes the window without its question about unsaved waypoints.</summary>
        static void CloseWindow(MainForm p_form)
        {
            MainForm.WaypointList.Clear();
            MainForm.ovlWaypoints.Markers.Clear();
            p_form.Close();
        }

        /// <summary>
        /// Joins the Text of the control and of all its descendants, recursively and separated by
        /// spaces, so a message can be searched whichever child label holds it.
        /// </summary>
        static string Texts(Control p_control)
        {
            return p_control.Text + " " + string.Join(" ", p_control.Controls.Cast<Control>().Select(Texts));
        }

        static void Set(object p_target, string p_name, object p_value)
        {
            // Looks up an instance or static field of any visibility on the object's runtime type.
            // An unknown name leaves f null, and SetValue then throws.
            var f = p_target.GetType().GetField(p_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            f.SetValue(p_target, p_value);
        }

        /// <summary>Pumps the window's messages until p_done holds (the ORS clients answer asynchronously).</summary>
        static void Until(Func<bool> p_done)
        {
            // Unlike WaitFor in HostTests, this waits at most 15 seconds and fails the test on
            // timeout.
            Stopwatch watch = Stopwatch.StartNew();
            while (!p_done() && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            // p_done is evaluated once more after the loop, so a timeout fails with the message
            // "timed out".
            Assert.True(p_done(), "timed out");
        }

        static GeoRoute Route(GMapOverlay p_overlay)
        {
            // Exactly one route per overlay is required before it is cast to GeoRoute.
            Assert.Single(p_overlay.Routes);
            return (GeoRoute)p_overlay.Routes[0];
        }

        [Fact]
        public void FootRouteByEachProviderIsDrawnWithItsDistanceAndTime()
        {
            MainForm form = OpenWithAB();
            try
            {
                MainForm.useRoutingMapQuestPed = MainForm.useRoutingGooglePed = MainForm.useRoutingORSPed = true;
                TestWindow.Call(form, "BtnRoutingFootClick", null, EventArgs.Empty);
                // Only the ORS overlay is awaited; the MapQuest and Google overlays are checked
                // after the same wait.
                Until(() => MainForm.ovlRouteORS.Routes.Count > 0);
                foreach (GMapOverlay overlay in new[] { MainForm.ovlRouteMapQuest, MainForm.ovlRouteGoogle, MainForm.ovlRouteORS })
                {
                    GeoRoute route = Route(overlay);
                    Assert.Equal(A.Lat, route.Points[0].Lat, 4);
                    Assert.Equal(B.Lng, route.Points[route.Points.Count - 1].Lng, 4);
                    // longer than the straight line, and walked at about 5 km/h
                    Assert.InRange(route.Distance, geoTools.geoDistance(A, B, "km"), 1.2 * geoTools.geoDistance(A, B, "km"));
                    // TravelTime is in seconds, so dividing by 3600 gives hours. A 20 km route,
                    // for example, must take between 3.6 and 4.4 hours.
                    Assert.InRange(route.TravelTime / 3600.0, route.Distance / 5.5, route.Distance / 4.5);
                }
                Assert.Equal("ORS foot", ((Control)TestWindow.Field(form, "lblORS")).Text);
                Assert.Contains("km", ((Control)TestWindow.Field(form, "lblDistanceORS")).Text);

                // with two routing waypoints each provider's route passes through them
                foreach (PointLatLng p in new[] { new PointLatLng(52.25, 5.2), new PointLatLng(52.0, 5.3) })
                    MainForm.WaypointList.Add(waypointsListEdit.createNewWaypoint(new WayPoint { Position = p, Name = "Via" }, MainForm.WaypointList.Count));
                TestWindow.Call(form, "BtnRoutingFootClick", null, EventArgs.Empty);
                Until(() => MainForm.ovlRouteORS.Routes.Count > 0);
                foreach (GMapOverlay overlay in new[] { MainForm.ovlRouteMapQuest, MainForm.ovlRouteGoogle, MainForm.ovlRouteORS })
                    Assert.All(MainForm.WaypointList, w => Assert.InRange(Route(overlay).Points.Min(p => geoTools.geoDistance(p, w.Position, "km")), 0, 0.1));
            }
            finally { CloseWindow(form); }
        }
    
        /// <summary>
        /// Searches the whole control tree and returns the first match; no match makes the indexer
        /// throw.
        /// </summary>
        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        /// <summary>Car routes by all four: MapQuest fastest and shortest, Google, ORS; returns the window.</summary>
        static MainForm CarRoutes()
        {
            MainForm form = OpenWithAB();
            MainForm.useRoutingMapQuestCar = MainForm.useRoutingMapQuestCarShortest = MainForm.useRoutingGoogleCar = MainForm.useRoutingORSCar = true;
            TestWindow.Call(form, "BtnRoutingCarClick", null, EventArgs.Empty);
            // The wait is on the Google overlay; the other overlays are read after it.
            Until(() => MainForm.ovlRouteGoogle.Routes.Count > 0);
            return form;
        }

        [Fact]
        public void CarRoutesMarkTheShortestAndTheFastestAndShowOnlyThatOne()
        {
            MainForm form = CarRoutes();
            try
            {
                // the stand-in's MapQuest shortest runs straight but slowly, its ORS car route is the quickest
                Assert.Same(MainForm.ovlRouteMapQuestShortest, TestWindow.Field(form, "ShortestRouteOverlay"));
                Assert.Same(MainForm.ovlRouteORS, TestWindow.Field(form, "FastestRouteOverlay"));
                Assert.True(Route(MainForm.ovlRouteMapQuest).TravelTime > 0 && Route(MainForm.ovlRouteGoogle).TravelTime > 0);

                // The first click shows only the fastest route; the second click brings the others
                // back, checked here through the Google overlay.
                TestWindow.Call(form, "PxbFastestRouteClick", null, EventArgs.Empty);
                Assert.True(MainForm.ovlRouteORS.IsVisibile);
                Assert.False(MainForm.ovlRouteMapQuestShortest.IsVisibile || MainForm.ovlRouteGoogle.IsVisibile || MainForm.ovlRouteMapQuest.IsVisibile);
                TestWindow.Call(form, "PxbFastestRouteClick", null, EventArgs.Empty);
                Assert.True(MainForm.ovlRouteGoogle.IsVisibile);

                // the analysis lists the four routes with the same marks
                TestWindow.WithModal("Analyze routes", f =>
                {
                    // In each row, sub-item 8 holds the shortest or fastest mark and sub-item 1
                    // holds the provider name.
                    ListView list = Find<ListView>(f, "lvwRoutes");
                    Assert.Equal(4, list.Items.Count);
                    // Exactly one row mentions "shortest", and its mark is exactly "shortest", so
                    // the shortest route is not also marked fastest.
                    Assert.Equal("shortest", list.Items.Cast<ListViewItem>().Single(i => i.SubItems[8].Text.Contains("shortest")).SubItems[8].Text);
                    Assert.Equal("ORS", list.Items.Cast<ListViewItem>().First(i => i.SubItems[8].Text == "fastest").SubItems[1].Text);
                    f.Close();
                }, () => TestWindow.Call(form, "AnalyzeRoutesToolStripMenuItemClick", null, EventArgs.Empty));
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void ReverseSwapsAAndBAndRoutesBack()
        {
            MainForm form = OpenWithAB();
            try
            {
                MainForm.useRoutingORSBic = true;
                TestWindow.Call(form, "BtnRoutingBicycleClick", null, EventArgs.Empty);
                Until(() => MainForm.ovlRouteORS.Routes.Count > 0);
                Assert.Equal("ORS bicycle", ((Control)TestWindow.Field(form, "lblORS")).Text);
                // The reverse handler recalculates the route itself, with no second routing call.
                TestWindow.Call(form, "BtnReverseRouteClick", null, EventArgs.Empty);
                Assert.Equal(B, MainForm.markRouteA.Position);
                // The earlier route alone would meet Count > 0. The wait also needs the first
                // point east of 5.3, nearer B's 5.39 than A's 5.12.
                Until(() => MainForm.ovlRouteORS.Routes.Count > 0 && Route(MainForm.ovlRouteORS).Points[0].Lng > 5.3);
                Assert.Equal(A.Lat, Route(MainForm.ovlRouteORS).Points.Last().Lat, 4);
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void DraggedEndMarkerMovesAndTheRouteFollowsWhileTheMapStays()
        {
            MainForm form = OpenWithAB();
            try
            {
                MainForm.useRoutingGoogleBic = true;
                TestWindow.Call(form, "BtnRoutingBicycleClick", null, EventArgs.Empty);
                GMapControl map = form.MainMapControl;
                // Centring on B puts the end marker on screen, and UpdateMarkerLocalPosition
                // refreshes its LocalArea for the pixel drag.
                map.Position = B;
                map.UpdateMarkerLocalPosition(MainForm.markRouteB);
                System.Drawing.Rectangle marker = MainForm.markRouteB.LocalArea;
                // The drag starts at the marker's centre and ends 60 pixels left and 40 pixels
                // down.
                System.Drawing.Point from = new System.Drawing.Point(marker.X + marker.Width / 2, marker.Y + marker.Height / 2), to = new System.Drawing.Point(from.X - 60, from.Y + 40);
                // The drop point is computed before the drag, from the view that must stay
                // unchanged.
                PointLatLng dropped = map.FromLocalToLatLng(to.X, to.Y);
                TestWindow.Drag(map, MouseButtons.Left, from, to);
                // the map stays (the program nudges it by 0.00000002 degrees to repaint)
                Assert.Equal(B.Lat, map.Position.Lat, 6);
                Assert.Equal(B.Lng, map.Position.Lng, 6);
                // Exact equality: the marker takes the lat/lng of the drop pixel itself.
                Assert.Equal(dropped, MainForm.markRouteB.Position);
                Assert.Equal(dropped.Lng, Route(MainForm.ovlRouteGoogle).Points.Last().Lng, 4);
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void OrsAnswersWithoutAKeyOrWithAWrongProfileGiveNoRouteAndSayWhy()
        {
            TestWindow.StartServices();
            MainForm.KeyORSRouting = "";
            var stops = new List<PointLatLng> { A, B };
            // seen is the number of matching boxes WithModal handled, and exactly one is expected;
            // the route result is an empty list.
            int seen = TestWindow.WithModal("No license key found", f => f.Close(), () => Assert.Empty(ORSRouting.GetORSRoute(stops, "foot-walking").Result));
            Assert.Equal(1, seen);
            MainForm.KeyORSRouting = Key;
            // the answer comes back on this thread, where the message box can be answered
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string text = null;
            TestWindow.WithModal("Error while calculating route", f => { text = Texts(f); f.Close(); }, () =>
            {
                // "Driving" is not in the profile format used above (foot-walking), so the service
                // answers with an error that mentions the profile.
                var task = ORSRouting.GetORSRoute(stops, "Driving");
                // The task is awaited by pumping messages rather than by blocking on Result,
                // because its continuation is posted to this thread.
                Until(() => task.IsCompleted);
                Assert.Empty(task.Result);
            });
            Assert.Contains("profile", text);
            // A failed ORS request leaves RouteDurationORS at zero.
            Assert.Equal(0, MainForm.RouteDurationORS);
        }

        [Fact]
        public void IsolineSurroundsThePointAndGrowsWithTheTime()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                MainForm.KeyORSRouting = Key;
                MainForm.ovlRouteAccent.Routes.Clear();
                // The isoline is calculated from the map centre, so the distances are measured
                // from the position read here.
                PointLatLng centre = (PointLatLng)TestWindow.Field(form, "MainMapPosition");
                TestWindow.Call(form, "calculateIsolineFromMapCenterToolStripMenuItem_Click", null, EventArgs.Empty);
                Form iso = Application.OpenForms["ORSIsolineForm"];
                Find<RadioButton>(iso, "rbnTime").Checked = true;
                Find<ComboBox>(iso, "cmbTransportMode").SelectedIndex = 1;
                var distances = new List<double>();
                foreach (int minutes in new[] { 10, 20 })
                {
                    Find<NumericUpDown>(iso, "updHours").Value = 0;
                    Find<NumericUpDown>(iso, "updMinutes").Value = minutes;
                    TestWindow.Call(iso, "BtnCalculate_MouseClick", null, null);
                    // Each calculation adds one ring to ovlRouteAccent. With 0 distances stored
                    // the wait needs 1 route; after the first ring's 72 it needs 2.
                    Until(() => MainForm.ovlRouteAccent.Routes.Count == distances.Count / 72 + 1);
                    var ring = MainForm.ovlRouteAccent.Routes.Last().Points;
                    // Skip(1) leaves out each ring's first point, and the rest are stored as
                    // distances from the centre.
                    distances.AddRange(ring.Skip(1).Select(p => geoTools.geoDistance(centre, p, "km")));
                }
                // 10 minutes by bicycle reach about 2.8 km, less where the roads bend; 20 minutes twice as far
                Assert.InRange(distances.Take(72).Min(), 1.5, 2.8);
                Assert.InRange(distances.Take(72).Max(), 2.0, 2.9);
                // The farthest point of the 20-minute ring must lie 1.9 to 2.1 times as far out as
                // the farthest point of the 10-minute ring.
                Assert.InRange(distances.Skip(72).Max() / distances.Take(72).Max(), 1.9, 2.1);
                // the isoline is named and saved as a map object
                Assert.True(Find<TextBox>(iso, "txbName").Enabled);
                Find<TextBox>(iso, "txbName").Text = "Bike 20";
                Find<Button>(iso, "btnSaveAsMapObject").PerformClick();
                Assert.Equal("isoline", MainForm.MapObjectList.Single(m => m.Name == "Bike 20").Type);
                Assert.NotEqual(0, MainForm.MapObjectList.Single(m => m.Name == "Bike 20").UniqueId);
                Find<RadioButton>(iso, "rbnDistance").Checked = true;
                iso.Close();
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void ExportedRouteReadsBackFromTheGpxFile()
        {
            MainForm form = OpenWithAB();
            try
            {
                MainForm.useRoutingGoogleBic = true;
                TestWindow.Call(form, "BtnRoutingBicycleClick", null, EventArgs.Empty);
                GeoRoute route = Route(MainForm.ovlRouteGoogle);
                // The GUID in the name keeps parallel or repeated runs from sharing a file.
                string file = Path.Combine(Path.GetTempPath(), "velmelix-route-" + Guid.NewGuid().ToString("N") + ".gpx");
                TestWindow.WithModal("Export route(s)", f =>
                {
                    Find<TextBox>(f, "txbFile").Text = file;
                    TestWindow.Call(f, "BtnSaveClick", null, EventArgs.Empty);
                }, () => TestWindow.Call(form, "SaveRoutesToolStripMenuItemClick", null, EventArgs.Empty));

                XmlDocument gpx = new XmlDocument();
                gpx.Load(file);
                XmlNamespaceManager ns = new XmlNamespaceManager(gpx.NameTable);
                // GPX 1.1 elements are in a default namespace, so XPath needs a prefix bound to
                // it.
                ns.AddNamespace("g", "http://www.topografix.com/GPX/1/1");
                XmlNodeList points = gpx.SelectNodes("/g:gpx/g:rte/g:rtept", ns);
                Assert.Equal("Google route bicycle", gpx.SelectSingleNode("/g:gpx/g:rte/g:name", ns).InnerText);
                // Every route point becomes one rtept. Comparing point 7 needs at least 8 points.
                Assert.Equal(route.Points.Count, points.Count);
                // The coordinates are parsed with InvariantCulture because GPX writes dot
                // decimals.
                Assert.Equal(route.Points[7].Lat, double.Parse(points[7].Attributes["lat"].Value, System.Globalization.CultureInfo.InvariantCulture), 6);
                Assert.Equal(route.Points.Last().Lng, double.Parse(points[points.Count - 1].Attributes["lon"].Value, System.Globalization.CultureInfo.InvariantCulture), 6);
                File.Delete(file);
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void WaypointsAreGeneratedAtTheIntervalAlongARoute()
        {
            MainForm form = OpenWithAB();
            try
            {
                // Without a route on the map, no waypoint-generation dialog opens.
                TestWindow.Call(form, "GenerateWaypointsOnTrackToolStripMenuItemClick", null, EventArgs.Empty);
                Assert.Null(Application.OpenForms["generateWaypoints"]);   // no route yet

                MainForm.useRoutingMapQuestPed = true;
                TestWindow.Call(form, "BtnRoutingFootClick", null, EventArgs.Empty);
                GeoRoute route = Route(MainForm.ovlRouteMapQuest);
                TestWindow.Call(form, "GenerateWaypointsOnTrackToolStripMenuItemClick", null, EventArgs.Empty);
                Form gw = Application.OpenForms["generateWaypoints"];
                Find<NumericUpDown>(gw, "numInterval").Value = 5;
                TestWindow.Call(gw, "BtnGenerateClick", null, EventArgs.Empty);
                gw.Close();

                // The count is the whole number of 5 km steps; a 23.4 km route, for example, gives
                // 4 waypoints.
                Assert.Equal((int)(route.Distance / 5), MainForm.WaypointList.Count);
                Assert.Equal(MainForm.WaypointList.Count, MainForm.ovlWaypoints.Markers.Count);
                // Waypoint names count from 1, so the second one in the list is "Waypoint 2".
                Assert.Equal("Waypoint 2", MainForm.WaypointList[1].Name);
                // each one 5 km further along the route, and on it
                double along = 0;
                int next = 0;
                // Adds up the distance along the route. Where the total first reaches 5 km times
                // (next + 1), waypoint next must lie within 0.3 km of that route point. Only the
                // first two waypoints are checked.
                for (int i = 1; i < route.Points.Count && next < 2; i++)
                {
                    along += geoTools.geoDistance(route.Points[i - 1], route.Points[i], "km");
                    if (along >= 5 * (next + 1))
                    {
                        Assert.InRange(geoTools.geoDistance(route.Points[i], MainForm.WaypointList[next].Position, "km"), 0, 0.3);
                        next++;
                    }
                }
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void RadiusCircleIsDrawnRoundTheMapCentreAndRemoved()
        {
            MainForm form = TestWindow.Open();
            try
            {
                PointLatLng centre = (PointLatLng)TestWindow.Field(form, "MainMapPosition");
                TestWindow.WithModal("Radius circle", f =>
                {
                    Find<NumericUpDown>(f, "numRadius").Value = 2.5m;
                    TestWindow.Call(f, "BtnOkClick", null, EventArgs.Empty);
                }, () => TestWindow.Call(form, "drawRadiusCircleAtMapCentreToolStripMenuItem_Click", null, EventArgs.Empty));
                GMapPolygon circle = MainForm.ovlMapMarkers.Polygons.Single();
                // Precision 3 in kilometres means every polygon point must lie 2.5 km from the
                // centre to about a metre.
                Assert.All(circle.Points, p => Assert.Equal(2.5, geoTools.geoDistance(centre, p, "km"), 3));
                // AnchorGroupId is non-zero while the circle exists and goes back to 0 when it is
                // removed.
                Assert.NotEqual(0, MainForm.AnchorGroupId);
                Assert.Equal(centre, MainForm.AnchorPosition);
                // with the circle on the map a right-click still opens the map's menu
                TestWindow.Call(form, "GMapControl1MouseDown", form.MainMapControl, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                TestWindow.Call(form, "GMapControl1MouseUp", form.MainMapControl, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                ContextMenuStrip menu = (ContextMenuStrip)TestWindow.Field(form, "contextMenuStrip1");
                Assert.True(menu.Visible);
                menu.Close();

                // Opening the dialog again and pressing Remove must clear the polygon and the
                // anchor.
                TestWindow.WithModal("Radius circle", f => TestWindow.Call(f, "BtnRemoveClick", null, EventArgs.Empty),
                    () => TestWindow.Call(form, "drawRadiusCircleAtMapCentreToolStripMenuItem_Click", null, EventArgs.Empty));
                Assert.Empty(MainForm.ovlMapMarkers.Polygons);
                Assert.Equal(0, MainForm.AnchorGroupId);
            }
            finally { CloseWindow(form); }
        }

        [Fact]
        public void ElevationChartAsksWhichRouteAndChartsTheChosenOne()
        {
            MainForm form = OpenWithAB();
            try
            {
                MainForm.useRoutingMapQuestBic = MainForm.useRoutingGoogleBic = true;
                TestWindow.Call(form, "BtnRoutingBicycleClick", null, EventArgs.Empty);
                string[] items = null;
                // None chosen: the chart stops with a message.
                TestWindow.WithModal("Select route", f =>
                {
                    items = Find<ComboBox>(f, "cmbRoutes").Items.Cast<string>().ToArray();
                    TestWindow.Call(f, "BtnCancelClick", null, EventArgs.Empty);
                }, () => TestWindow.WithModal(Program.ProductName, f => f.Close(),
                    () => TestWindow.Call(form, "ShowRouteElevationChartToolStripMenuItemClick", null, EventArgs.Empty)));
                Assert.Equal(2, items.Length);
                // The choices list MapQuest first, then Google, so index 1 below selects the
                // Google route.
                Assert.StartsWith("Mapquest bicycle", items[0]);
                Assert.StartsWith("Google route bicycle", items[1]);

                // The Google route chosen: its points get elevations from the elevation service and are charted.
                TestWindow.WithModal("Select route", f =>
                {
                    Find<ComboBox>(f, "cmbRoutes").SelectedIndex = 1;
                    TestWindow.Call(f, "BtnOkClick", null, EventArgs.Empty);
                }, () => TestWindow.Call(form, "ShowRouteElevationChartToolStripMenuItemClick", null, EventArgs.Empty));
                elevationChart chart = (elevationChart)TestWindow.Field(form, "elechrt");
                Assert.True(chart.Visible);
                // The chosen route's points are copied into the static rteTrack with elevations
                // from the service; at least one must be non-zero.
                Assert.True(MainForm.rteTrack.TrackPoints.Count > 1);
                Assert.Contains(MainForm.rteTrack.TrackPoints, p => p.elevation != 0);
                chart.Close();
            }
            finally { CloseWindow(form); }
        }
    }
}
