/*
 * Drives the main map window through its handlers and modal dialogs to check plain waypoints and
 * hybrid routes end to end. The tests cover creating, editing, reordering and deleting waypoints,
 * exporting them as GPX and KML and importing them back, and building, saving and re-importing a
 * route of automatic and manual segments. Every fact that opens the window does so through Open
 * and closes it in a finally block through Close, because the waypoint list, the route and the
 * overlays are static on MainForm and would otherwise carry into the next test. Each dialog is
 * answered by a callback handed to TestWindow.WithModal together with the action that raises it,
 * and its controls are reached by name or by walking the control tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each fact, so every test gets its own temporary folder from
    /// the field and constructor below.
    /// </summary>
    public class WaypointTests
    {
        /// <summary>
        /// The GUID in "N" format (hex digits without hyphens) keeps the folder name unique for
        /// each instance and run.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "velmelix-wpt-" + Guid.NewGuid().ToString("N"));

        public WaypointTests()
        {
            // The folder must exist before any export dialog writes wp.gpx, wp.kml, hr.gpx or
            // route.gpx into it.
            Directory.CreateDirectory(folder);
        }

        /// <summary>Opens the main window with empty waypoint and hybrid route overlays (they are static).</summary>
        static MainForm Open()
        {
            MainForm form = TestWindow.Open();
            foreach (GMapOverlay o in new[] { MainForm.ovlWaypoints, MainForm.ovlHybridRoutesAutomatic, MainForm.ovlHybridRouteManual }) o.Clear();
            // The tracks folder is static and the export test points it at its own temporary
            // folder, so it is reset here at each open.
            MainForm.tracksFolder = MainForm.favouritesFolder;
            return form;
        }

        /// <summary>Closes the main window without the questions about unsaved data, and leaves the static overlays empty for the next test.</summary>
        static void Close(MainForm p_form)
        {
            // Confirmation is off only for the Close call and is set back right after, so the flag
            // keeps its normal value for whatever runs next.
            MainForm.confirmCloseIfUnsavedData = false;
            p_form.Close();
            MainForm.confirmCloseIfUnsavedData = true;
            // The waypoint list and the hybrid route are static too; clearing them means the next
            // test starts with no waypoints and no segments.
            MainForm.WaypointList.Clear();
            MainForm.HrMain.Clear();
            foreach (GMapOverlay o in new[] { MainForm.ovlWaypoints, MainForm.ovlHybridRoutesAutomatic, MainForm.ovlHybridRouteManual }) o.Clear();
        }

        /// <summary>
        /// Searches nested children as well. An unknown name leaves the array empty and [0] throws;
        /// a control of another type makes the cast throw.
        /// </summary>
        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        /// <summary>Presses the button labelled p_text (in a message box).</summary>
        static void Press(Form p_form, string p_text)
        {
            // Message box buttons are matched by their label, so the whole tree is walked. First
            // throws when no button carries the text.
            Descendants(p_form).OfType<Button>().First(b => b.Text == p_text).PerformClick();
        }

        static void Click(Form p_form, string p_button)
        {
            Find<Button>(p_form, p_button).PerformClick();
        }

        /// <summary>Types p_file into Mono's open/save file dialog and presses its Open/Save button.</summary>
        static void AnswerFileDialog(Form p_dialog, string p_file)
        {
            Control[] all = Descendants(p_dialog).ToArray();
            // The exact-type check leaves out subclasses of ComboBox, and the editable drop-down
            // style selects the box that takes a typed name.
            ComboBox name = all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = p_file;
            // Matching either word lets one helper answer both open and save dialogs.
            all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control p_parent)
        {
            // Depth first, pre-order: a control is yielded before its children, so the result
            // holds every level below p_parent but not p_parent itself.
            foreach (Control c in p_parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        static void SetMouseOver(GMapMarker p_marker, bool p_over)
        {
            // Reflection sets the flag as if the mouse were over the marker, which is what the
            // edit handler looks for when it picks a waypoint to edit.
            typeof(GMapMarker).GetProperty("IsMouseOver").SetValue(p_marker, p_over);
        }

        static string[] Names()
        {
            // Joins sequence number and name, e.g. "1 Bakery", so one assertion checks numbering
            // and naming together.
            return MainForm.WaypointList.Select(w => w.SequenceNr + " " + w.Name).ToArray();
        }

        [Fact]
        public void WaypointsAreAddedEditedAndReorderedInTheList()
        {
            MainForm form = Open();
            try
            {
                // New waypoints from the context menu, at the clicked position; an empty name is the default name.
                form.clickPosition = new PointLatLng(52.37, 4.89);
                // The first callback answers the dialog that the second action raises. With no
                // waypoint under the mouse, the handler opens "New waypoint" at clickPosition.
                TestWindow.WithModal("New waypoint", f => { Find<TextBox>(f, "txbName").Text = "Bakery"; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                form.clickPosition = new PointLatLng(52.38, 4.90);
                // A name of a single space counts as empty, so this waypoint gets the default name
                // from its number, "Waypoint 2".
                TestWindow.WithModal("New waypoint", f => { Find<TextBox>(f, "txbName").Text = " "; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                form.clickPosition = new PointLatLng(52.39, 4.91);
                // Cancel adds nothing, so the list ends at two although three dialogs were opened.
                TestWindow.WithModal("New waypoint", f => Click(f, "btnCancel"),
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                Assert.Equal(new[] { "1 Bakery", "2 Waypoint 2" }, Names());
                Assert.Equal(2, MainForm.ovlWaypoints.Markers.Count);
                Assert.Equal(new PointLatLng(52.38, 4.90), MainForm.WaypointList[1].Position);

                // The waypoint under the mouse is edited in place; Cancel leaves it as it was.
                WayPoint bakery = MainForm.WaypointList[0];
                SetMouseOver(bakery, true);
                // With the bakery flagged under the mouse, the same handler opens "Edit waypoint"
                // on it instead of creating a new one.
                TestWindow.WithModal("Edit waypoint", f => { Find<TextBox>(f, "txbAddress").Text = "Main street 1"; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                TestWindow.WithModal("Edit waypoint", f => { Find<TextBox>(f, "txbAddress").Text = "elsewhere"; Click(f, "btnCancel"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                // Clearing the flag keeps later clicks from editing the bakery.
                SetMouseOver(bakery, false);
                Assert.Equal("Main street 1", bakery.Address);
                Assert.Equal(2, MainForm.WaypointList.Count);

                // The list: the second moves up and gets number 1 (its default name follows), the bakery is renamed.
                TestWindow.WithModal("Waypoints", f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "dgvWaypoints");
                    grid.Rows[0].Cells["colName"].Value = "Baker's";
                    // Making row 1 current chooses which waypoint btnUp moves.
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Click(f, "btnUp");
                    Click(f, "btnOk");
                }, () => TestWindow.Call(form, "WaypointEditClick", null, EventArgs.Empty));
                // After the move, the former second waypoint is number 1 and its default name
                // follows the number, becoming "Waypoint 1". The renamed bakery becomes "2
                // Baker's".
                Assert.Equal(new[] { "1 Waypoint 1", "2 Baker's" }, Names());
                // The address typed earlier moves with the bakery to index 1.
                Assert.Equal("Main street 1", MainForm.WaypointList[1].Address);
                // Same, not Equal: the list and the overlay hold the very same marker objects in
                // the same order.
                Assert.Same(MainForm.WaypointList[0], MainForm.ovlWaypoints.Markers[0]);

                // Deleting in the list renumbers the rest; Cancel would have kept both.
                TestWindow.WithModal("Waypoints", f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "dgvWaypoints");
                    // Row 0 is now "Waypoint 1"; deleting it leaves the bakery, renumbered to 1.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Click(f, "btnDelete");
                    Click(f, "btnOk");
                }, () => TestWindow.Call(form, "WaypointEditClick", null, EventArgs.Empty));
                Assert.Equal(new[] { "1 Baker's" }, Names());
                Assert.Single(MainForm.ovlWaypoints.Markers);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void WaypointsExportedAsGpxAndKmlImportAgain()
        {
            MainForm form = Open();
            try
            {
                // Exports and the file dialogs start in this test's own folder.
                MainForm.tracksFolder = folder;
                MainForm.WaypointList.Clear();
                foreach (var p in new[] { new { Lat = 48.8584, Lng = 2.2945, Name = "Eiffel tower" }, new { Lat = 48.8606, Lng = 2.3376, Name = "Louvre" } })
                {
                    // The template's position, name, description and address are passed in, and
                    // the current list count sets the new waypoint's sequence number.
                    WayPoint wp = waypointsListEdit.createNewWaypoint(new WayPoint { Position = new PointLatLng(p.Lat, p.Lng), Name = p.Name, Description = "sight", Address = "Paris" },
                        MainForm.WaypointList.Count);
                    MainForm.WaypointList.Add(wp);
                }
                string gpx = Path.Combine(folder, "wp.gpx");
                string kml = Path.Combine(folder, "wp.kml");
                // The first export keeps the default format and writes GPX.
                TestWindow.WithModal("Export waypoints", f => { Find<TextBox>(f, "txbFile").Text = gpx; Click(f, "btnSave"); },
                    () => TestWindow.Call(form, "SaveWaypointsClick", null, EventArgs.Empty));
                TestWindow.WithModal("Export waypoints", f =>
                {
                    Find<TextBox>(f, "txbFile").Text = Path.Combine(folder, "wp.gpx");
                    // Ticking KML swaps the extension of the typed name, so wp.gpx becomes wp.kml
                    // before saving.
                    Find<RadioButton>(f, "rbnKml").Checked = true;
                    Assert.Equal(kml, Find<TextBox>(f, "txbFile").Text);
                    Click(f, "btnSave");
                }, () => TestWindow.Call(form, "SaveWaypointsClick", null, EventArgs.Empty));
                Assert.Contains("<name>Louvre</name>", File.ReadAllText(gpx));
                // KML writes coordinates longitude first, so "2.3376,48.8606" is the Louvre's
                // lng,lat pair.
                Assert.Contains("2.3376,48.8606", File.ReadAllText(kml));

                // GPX: the points are appended after the waypoint already there and numbered on; an unticked one stays out.
                MainForm.WaypointList.RemoveAt(1);
                TestWindow.WithModal("Open waypoints file", f => AnswerFileDialog(f, gpx), () =>
                    TestWindow.WithModal("Import waypoints from GPX file", f =>
                    {
                        // The window is up while its file dialog is still open.
                        if (Find<DataGridView>(f, "dgvPoints").Rows.Count < 2) return;
                        // Unticking row 0 keeps the Eiffel tower out of the import. Only the
                        // Louvre is appended, numbered 2 after the existing waypoint, with its
                        // position and address from the file.
                        Find<DataGridView>(f, "dgvPoints").Rows[0].Cells["colImport"].Value = false;
                        Click(f, "btnImport");
                    }, () => TestWindow.Call(form, "ImportWaypointsToolStripMenuItemClick", null, EventArgs.Empty)));
                Assert.Equal(new[] { "1 Eiffel tower", "2 Louvre" }, Names());
                Assert.Equal(new PointLatLng(48.8606, 2.3376), MainForm.WaypointList[1].Position);
                Assert.Equal("Paris", MainForm.WaypointList[1].Address);
                Assert.Equal(2, MainForm.ovlWaypoints.Markers.Count);

                // KML, replacing what is on the map.
                TestWindow.WithModal("Open waypoints file", f => AnswerFileDialog(f, kml), () =>
                    TestWindow.WithModal("Import waypoints from KML file", f =>
                    {
                        if (Find<DataGridView>(f, "dgvPoints").Rows.Count < 2) return;
                        // With replace ticked, the existing waypoints are removed first, so the
                        // list ends at two rather than four.
                        Find<CheckBox>(f, "chkReplace").Checked = true;
                        Click(f, "btnImport");
                    }, () => TestWindow.Call(form, "ImportWaypointsFromKmlClick", null, EventArgs.Empty)));
                Assert.Equal(new[] { "1 Eiffel tower", "2 Louvre" }, Names());
                // The description written on export survives the KML round trip.
                Assert.Equal("sight", MainForm.WaypointList[0].Description);
                Assert.Equal(new PointLatLng(48.8584, 2.2945), MainForm.WaypointList[0].Position);

                // The known content shows afterwards whether the file was overwritten.
                File.WriteAllText(gpx, "keep");
                // An existing file is only replaced when the user says so; the window stays for another name.
                int tries = 0;
                // tries counts the Export dialogs shown. The first Save finds the file, and the
                // "File exists" box is cancelled. The window stays for another name, and the
                // second pass cancels it, so tries ends at 2 and the file still reads "keep".
                TestWindow.WithModal("Export waypoints", f => { Find<TextBox>(f, "txbFile").Text = gpx; Click(f, tries++ == 0 ? "btnSave" : "btnCancel"); }, () =>
                    TestWindow.WithModal("File exists", f => Press(f, "Cancel"), () => TestWindow.Call(form, "SaveWaypointsClick", null, EventArgs.Empty)));
                Assert.Equal("keep", File.ReadAllText(gpx));
                Assert.Equal(2, tries);
            }
            finally
            {
                Close(form);
            }
        }
        /// <summary>A Ctrl-click on the map in automatic mode, at pixel (p_x, p_y) of the map.</summary>
        static void CtrlClick(MainForm p_form, int p_x, int p_y)
        {
            // The marker image is numbered from the automatic overlay's current marker count, so
            // each added waypoint carries the next number.
            TestWindow.Call(p_form, "AddHRWaypointFromXY", p_x, p_y, PointLatLng.Empty, "", "", "",
                MakeGraphic.numberBitmap("HRwpt", MainForm.ovlHybridRoutesAutomatic.Markers.Count));
        }

        static string[] Segments()
        {
            // Each entry joins route type and route point count, so a round-trip comparison
            // catches a segment whose kind or length changed.
            return Enumerable.Range(0, MainForm.HrMain.SegmentCount).Select(i => MainForm.HrMain.GetRouteSegmentByIndex(i))
                .Select(r => r.RouteType + " " + r.Routepoints.Count).ToArray();
        }

        [Fact]
        public void HybridRouteOfAutomaticAndManualSegmentsIsSavedAndImportedAgain()
        {
            TestWindow.StartServices();
            MainForm form = Open();
            try
            {
                MainForm.KeyMapQuestRouting = "abcdefghijklmnopqrstuvwxyz";
                // Enables the two providers whose radio buttons the "Select route" dialog is
                // checked against below, and turns off a third.
                MainForm.useRoutingMapQuestCar = MainForm.useRoutingGoogleCar = true;
                MainForm.useRoutingORSCar = false;
                // A fixed centre and zoom fix what each pixel passed to CtrlClick or
                // FromLocalToLatLng maps to.
                form.MainMapControl.Position = new PointLatLng(52.09, 5.12);
                form.MainMapControl.Zoom = 12;
                TestWindow.Call(form, "StartStopHybridRoutingToolStripMenuItemClick", null, EventArgs.Empty);
                // Processes pending window messages before the static HrRouting is read.
                Application.DoEvents();
                hybridRouting window = MainForm.HrRouting;
                // Per-segment is the automatic mode; BtnPerPointClick below switches to manual
                // route points.
                TestWindow.Call(window, "BtnPerSegmentClick", null, EventArgs.Empty);

                // Automatic (MapQuest, the first provider), with the waypoint names asked.
                MainForm.hybridRouteAskWaypointName = true;
                // WithModal's result is compared with 1 below, the single name dialog answered
                // with OK.
                int asked = TestWindow.WithModal("Hybrid route waypoint", f => { Find<TextBox>(f, "txbName").Text = "Station"; Click(f, "btnOk"); },
                    () => CtrlClick(form, 200, 200));
                // Cancelling the name dialog still adds the waypoint, with the default name
                // "Waypoint 1".
                TestWindow.WithModal("Hybrid route waypoint", f => Click(f, "btnCancel"), () => CtrlClick(form, 400, 260));
                MainForm.hybridRouteAskWaypointName = false;
                Assert.Equal(1, asked);
                Assert.Equal(new[] { "Station", "Waypoint 1" }, MainForm.HrMain.Waypoints.Select(w => w.Name).ToArray());

                // Manual: two route points after the last waypoint become a segment when automatic mode is back.
                TestWindow.Call(window, "BtnPerPointClick", null, EventArgs.Empty);
                // The pixel points are converted to coordinates with the fixed view set above.
                TestWindow.Call(form, "AddHrManualRoutepoint", form.MainMapControl.FromLocalToLatLng(450, 330));
                TestWindow.Call(form, "AddHrManualRoutepoint", form.MainMapControl.FromLocalToLatLng(520, 340));
                TestWindow.Call(window, "BtnPerSegmentClick", null, EventArgs.Empty);

                // "Select route": both services are asked and the Google route is picked.
                ComboBox providers = Find<ComboBox>(window, "cmbRoutingProvider");
                providers.SelectedItem = "Select route";
                TestWindow.WithModal("Select route", f =>
                {
                    Assert.True(Find<RadioButton>(f, "rbnMapquest").Enabled && Find<RadioButton>(f, "rbnGoogle").Enabled);
                    Find<RadioButton>(f, "rbnGoogle").Checked = true;
                    Click(f, "btnOk");
                }, () => CtrlClick(form, 640, 420));
                // Four waypoints over three segments: the last manual route point is waypoint
                // index 2, between the manual segment and the new automatic one.
                Assert.Equal(4, MainForm.HrMain.Waypoints.Count);
                Assert.Equal(new[] { RouteTypes.HRautomaticSegment, RouteTypes.HRmanualSegment, RouteTypes.HRautomaticSegment },
                    Enumerable.Range(0, 3).Select(i => MainForm.HrMain.GetRouteSegmentByIndex(i).RouteType).ToArray());
                Assert.Equal("Mapquest", MainForm.HrMain.GetRouteSegmentByIndex(0).RouteProvider);
                Assert.Equal("Google", MainForm.HrMain.GetRouteSegmentByIndex(2).RouteProvider);
                // More than two points means a routed path rather than a straight line between the
                // two waypoints.
                Assert.True(MainForm.HrMain.GetRouteSegmentByIndex(0).Routepoints.Count > 2);

                // A middle waypoint after the manual segment whose next segment is not had goes back, and the manual segment's end with it.
                PointLatLng at = MainForm.HrMain.Waypoints[2].Position;
                // Moving waypoint 2 asks for a route again. Cancelling that and acknowledging the
                // message leaves the waypoint and the manual segment's last point where they were.
                TestWindow.WithModal(Program.ProductName, f => Press(f, "OK"), () =>
                    TestWindow.WithModal("Select route", f => Click(f, "btnCancel"), () =>
                        TestWindow.Call(form, "MoveHrWaypoint", MainForm.HrMain.Waypoints[2], at, form.MainMapControl.FromLocalToLatLng(480, 380))));
                Assert.Equal(at, MainForm.HrMain.Waypoints[2].Position);
                Assert.Equal(at, MainForm.HrMain.GetRouteSegmentByIndex(1).Routepoints.Last().Position);

                // A right-click on an automatic segment offers its items.
                GMapRoute automatic = MainForm.ovlHybridRoutesAutomatic.Routes.First(r => ((RouteSegment)r).RouteType == RouteTypes.HRautomaticSegment);
                // Flags this segment as under the mouse, so the right button down and up below
                // build the menu for an automatic segment.
                typeof(GMapRoute).GetProperty("IsMouseOver").SetValue(automatic, true);
                TestWindow.Call(form, "GMapControl1MouseDown", form.MainMapControl, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                TestWindow.Call(form, "GMapControl1MouseUp", form.MainMapControl, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                typeof(GMapRoute).GetProperty("IsMouseOver").SetValue(automatic, false);
                ContextMenuStrip menu = (ContextMenuStrip)TestWindow.Field(form, "contextMenuStrip1");
                Assert.All(new[] { "insertHRWaypoint", "RecalculateHrSegment", "ConvertAutomaticSegmentToManual" }, item => Assert.True(menu.Items[item].Visible));
                // Closing the menu keeps it from staying open while the later dialogs run.
                menu.Close();

                // Context menu "Edit waypoint name" and the window's list of names.
                form.clickedHrWaypoint = MainForm.HrMain.Waypoints[1];
                TestWindow.WithModal("Hybrid route waypoint", f => { Find<TextBox>(f, "txbName").Text = "Bridge"; Find<TextBox>(f, "txbAddress").Text = "Canal 3"; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWpName_Click", null, EventArgs.Empty));
                TestWindow.WithModal("Hybrid route waypoints", f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "dgvWaypoints");
                    Assert.Equal("Bridge", grid.Rows[1].Cells["colName"].Value);
                    // Row 3 is the last waypoint, added by the third Ctrl-click.
                    grid.Rows[3].Cells["colName"].Value = "Finish";
                    grid.Rows[3].Cells["colDescription"].Value = "end";
                    Click(f, "btnOk");
                }, () => TestWindow.Call(window, "BtnEditWaypointNamesClick", null, EventArgs.Empty));
                Assert.Equal(new[] { "Station", "Bridge", "Waypoint 2", "Finish" }, MainForm.HrMain.Waypoints.Select(w => w.Name).ToArray());
                // The marker's tooltip follows the new name.
                Assert.Contains("Finish", MainForm.ovlHybridRoutesAutomatic.Markers[3].ToolTipText);

                // Only hybrid route waypoints on the map: those are exported.
                string wpts = Path.Combine(folder, "hr.gpx");
                TestWindow.WithModal("Export waypoints", f => { Find<TextBox>(f, "txbFile").Text = wpts; Click(f, "btnSave"); },
                    () => TestWindow.Call(form, "SaveWaypointsClick", null, EventArgs.Empty));
                // The plain waypoint list is empty, so the four wpt elements are the hybrid
                // route's waypoints.
                Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(wpts), "<wpt ").Count);

                // Save, then import: the same waypoints and segments come back.
                string file = Path.Combine(folder, "route.gpx");
                TestWindow.WithModal("Save hybrid route", f => { Find<TextBox>(f, "txbName").Text = "Utrecht tour"; Find<TextBox>(f, "txbFile").Text = file; Click(f, "btnSave"); },
                    () => TestWindow.Call(form, "SaveHybridRouteAsGPXFileToolStripMenuItemClick", null, EventArgs.Empty));
                // The saved file carries the marker text that sets hybrid route waypoints apart.
                Assert.Contains("JHR wpt", File.ReadAllText(file));
                // The waypoints and segments are copied before the import replaces them.
                var waypoints = MainForm.HrMain.Waypoints.Select(w => new { w.Name, w.Address, w.Description, w.Position }).ToArray();
                string[] segments = Segments();
                // Importing while a route is on the map raises a question first, answered with
                // Close.
                TestWindow.WithModal("There is a hybrid route on the map", f => Press(f, "Close"), () =>
                    TestWindow.WithModal("Open GPX file", f => AnswerFileDialog(f, file),
                        () => TestWindow.Call(form, "ImportHybridRouteToolStripMenuItemClick", null, EventArgs.Empty)));
                Assert.Equal("Utrecht tour", MainForm.HrMain.Name);
                Assert.Equal(segments, Segments());
                Assert.Equal(waypoints.Select(w => w.Name + "|" + w.Address + "|" + w.Description), MainForm.HrMain.Waypoints.Select(w => w.Name + "|" + w.Address + "|" + w.Description));
                for (int i = 0; i < waypoints.Length; i++)
                {
                    // Positions pass through the GPX text, so they are compared to six decimal
                    // places.
                    Assert.Equal(waypoints[i].Position.Lat, MainForm.HrMain.Waypoints[i].Position.Lat, 6);
                    Assert.Equal(waypoints[i].Position.Lng, MainForm.HrMain.Waypoints[i].Position.Lng, 6);
                }
                // Three segments come back and are drawn on the automatic overlay.
                Assert.Equal(3, MainForm.ovlHybridRoutesAutomatic.Routes.Count);
                TestWindow.Call(form, "ShowHybridRouteElevationChartToolStripMenuItemClick", null, EventArgs.Empty);
                elevationChart chart = (elevationChart)TestWindow.Field(form, "elechrt");
                Assert.Equal("Elevation chart of hybrid Utrecht tour", chart.Text);
                chart.Close();
                Assert.NotNull(MainForm.HrRouting);
                // Closing the routing window with a route on the map raises the same question.
                TestWindow.WithModal("There is a hybrid route on the map", f => Press(f, "Close"), () => MainForm.HrRouting.Close());
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void OnlyARouteWithPointsCanBeSelectedAndTheShorterIsOffered()
        {
            // The first route runs about twice as far from the shared start as the second, so the
            // second is the shorter.
            GeoRoute longer = new GeoRoute(new System.Collections.Generic.List<PointLatLng> { new PointLatLng(52, 5), new PointLatLng(52.1, 5.1) }, "a", RouteTypes.HRMapquestRoute, "Mapquest");
            GeoRoute shorter = new GeoRoute(new System.Collections.Generic.List<PointLatLng> { new PointLatLng(52, 5), new PointLatLng(52.05, 5.05) }, "b", RouteTypes.HRGoogleRoute, "Google");
            GeoRoute none = new GeoRoute(new System.Collections.Generic.List<PointLatLng>(), "c", RouteTypes.HRGoogleRoute, "Google");
            using (selectHybridRoute both = new selectHybridRoute(longer, shorter))
            using (selectHybridRoute one = new selectHybridRoute(longer, none))
            using (selectHybridRoute neither = new selectHybridRoute(none, none))
            {
                Assert.True(Find<RadioButton>(both, "rbnGoogle").Checked);
                // A width of 6 marks the preselected shorter route.
                Assert.Equal(6, shorter.Stroke.Width);
                Assert.True(Find<RadioButton>(one, "rbnMapquest").Checked);
                // A route without points cannot be chosen, so the only route with points is
                // preselected.
                Assert.False(Find<RadioButton>(one, "rbnGoogle").Enabled);
                // With no usable route, OK stays disabled.
                Assert.False(Find<Button>(neither, "btnOk").Enabled);
            }
        }
    }
}
