/*
 * Drives MainForm's track features from the outside: each test writes a GPX or KML file into its
 * own temp folder, opens a window with TestWindow.Open, and invokes private menu and button
 * handlers by name through TestWindow.Call. Modal dialogs are answered by TestWindow.WithModal
 * timers, nested when one action raises several windows in turn. The results are read from
 * MainForm's static TrackList, WaypointList and map overlays, so the constructor and Dispose both
 * reset that shared state. Each test ends with close(), which closes the window without the
 * unsaved-data question.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    /// <summary>
    /// The Tracks menu, the track context menu, the tracks panel and the command line, as MainForm calls
    /// gpxAnalyzer, kmlAnalyzer, exportTracks, TrackEdit, trackInfo, splitSaveTrack and speedChart.
    /// </summary>
    public class TrackTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own folder
        /// with a fresh Guid.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "velmelix-tracks-" + Guid.NewGuid().ToString("N"));

        public TrackTests()
        {
            Directory.CreateDirectory(folder);
            // Clears the static state before the test as well as after it, so a test starts empty
            // even if an earlier one failed before its own cleanup.
            Dispose();
        }

        // TrackList and the overlays are static: no test starts or leaves them with tracks or waypoints.
        public void Dispose()
        {
            // The track panel is found by form name; the null-conditional skips the close when no
            // panel is open.
            Application.OpenForms["TrackEdit"]?.Close();
            MainForm.TrackList.Clear();
            MainForm.ovlTracks.Routes.Clear();
            MainForm.ovlRouteAccent.Routes.Clear();
            MainForm.ovlPointsOverTracks.Markers.Clear();
            MainForm.ovlWaypoints.Markers.Clear();
            // WaypointList can be null here, for example when no window has been created yet; the
            // null-conditional skips the call then.
            MainForm.WaypointList?.Clear();
            MainForm.workTrackIndex = 0;
            MainForm.drawLock = false;
            MainForm.ShowGradients = false;
            MainForm.LengthUnit = "metric";
        }

        // point i of a track going north from p_lat, 0.001 degree (111 m) a step, one minute apart
        static string trkpt(double p_lat, int i, bool p_time)
        {
            // Example: p_lat 52.0 and i 3 give lat 52.003, elevation 10 + 15 = 25 and time
            // 10:03:00Z. The minute is "0" plus i, so only i from 0 to 9 gives a valid time. The
            // invariant culture keeps a dot as the decimal separator on any system locale.
            return string.Format(CultureInfo.InvariantCulture, "<trkpt lat=\"{0}\" lon=\"5.1\"><ele>{1}</ele>{2}</trkpt>",
                p_lat + i * 0.001, 10 + i * 5, p_time ? "<time>2024-05-01T10:0" + i + ":00Z</time>" : "");
        }

        /// <summary>
        /// Writes two waypoints, "Morning" with p_points points going north from 52.0, and
        /// "Evening" with three points from 52.5 split over two segments: two points in the first,
        /// one in the second. Returns the file's full path.
        /// </summary>
        string writeGpx(string p_name, int p_points, bool p_times)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\"?>\n<gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\">\n");
            sb.Append("<wpt lat=\"52.1\" lon=\"5.2\"><ele>3</ele><name>Bridge</name><desc>old</desc></wpt>\n");
            sb.Append("<wpt lat=\"52.2\" lon=\"5.3\"><name>Mill</name></wpt>\n");
            sb.Append("<trk><name>Morning</name><desc>walk</desc><trkseg>");
            for (int i = 0; i < p_points; i++) sb.Append(trkpt(52.0, i, p_times));
            sb.Append("</trkseg></trk>\n<trk><name>Evening</name><trkseg>" + trkpt(52.5, 0, p_times) + trkpt(52.5, 1, p_times) + "</trkseg><trkseg>" + trkpt(52.5, 2, p_times) + "</trkseg></trk>\n</gpx>");
            string file = Path.Combine(folder, p_name);
            File.WriteAllText(file, sb.ToString());
            return file;
        }

        static System.Collections.Generic.IEnumerable<Control> all(Control p_parent)
        {
            // Depth first: each control is yielded before its own children, at any depth.
            foreach (Control c in p_parent.Controls)
            {
                yield return c;
                foreach (Control d in all(c)) yield return d;
            }
        }

        static void click(Form p_form, string p_button)
        {
            ((Button)p_form.Controls.Find(p_button, true)[0]).PerformClick();
        }

        // an infoBox button, by its text
        static void answer(Form p_box, string p_text)
        {
            // First throws when no button has that text, so a wrong caption fails the test here.
            all(p_box).OfType<Button>().First(b => b.Text == p_text).PerformClick();
        }

        // Mono's file dialog: the editable combo box takes the path, then "Open".
        static void pickFile(Form p_dialog, string p_file)
        {
            // The exact-type check skips classes derived from ComboBox, and only the dialog's
            // direct children are searched.
            p_dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = p_file;
            p_dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        static void importFromMenu(MainForm p_form, string p_file, string p_kind)
        {
            // The inner timer runs inside the outer one, so both are active while the handler
            // runs: the outer fills in the "Open … file" dialog and the inner clicks Import on the
            // analyzer window. For p_kind "GPX" the handler called is
            // ImportGPXTrackToolStripMenuItemClick, with a null sender.
            TestWindow.WithModal("Open " + p_kind + " file", f => pickFile(f, p_file), () =>
                TestWindow.WithModal("Import " + p_kind + " file", f => click(f, "btnImport"), () =>
                    TestWindow.Call(p_form, "Import" + p_kind + "TrackToolStripMenuItemClick", null, EventArgs.Empty)));
        }

        static void open(MainForm p_form, string p_file)
        {
            // Skips the file dialog by passing the path to openGpxTrack, so only the import window
            // needs an answer.
            TestWindow.WithModal("Import GPX file", f => click(f, "btnImport"), () => p_form.openGpxTrack(p_file));
        }

        static void close(MainForm p_form)
        {
            Application.OpenForms["TrackEdit"]?.Close();
            // With the flag off, closing raises no unsaved-data question that would block the
            // test. Afterwards the flag is set to true, not to whatever value it had before.
            MainForm.confirmCloseIfUnsavedData = false;
            p_form.Close();
            MainForm.confirmCloseIfUnsavedData = true;
        }

        [Fact]
        public void GpxImportFromTheMenuFillsTrackListWaypointsAndTheMap()
        {
            MainForm form = TestWindow.Open();
            importFromMenu(form, writeGpx("two.gpx", 4, true), "GPX");

            Assert.Equal(new[] { "Morning", "Evening" }, MainForm.TrackList.Select(t => t.Name));
            Track morning = MainForm.TrackList[0];
            Assert.Equal("walk", morning.Description);
            Assert.Equal(4, morning.TrackPoints.Count);
            // Point 3 of Morning comes from trkpt(52.0, 3): latitude 52.003, elevation 25, time
            // 10:03:00Z.
            Assert.Equal(52.003, morning.TrackPoints[3].Position.Lat, 6);
            Assert.Equal(25, morning.TrackPoints[3].elevation);
            Assert.Equal("2024-05-01T10:03:00Z", morning.TrackPoints[3].time);
            // both segments of "Evening" make one line
            Assert.Equal(new[] { 1, 1, 1 }, MainForm.TrackList[1].TrackPoints.Select(tp => tp.trackIndex));
            // The working track is the last one imported, Evening at index 1.
            Assert.Equal(1, MainForm.workTrackIndex);
            // Routes are sorted by Index because the overlay's order need not match the list's:
            // Morning has 4 points, Evening 3.
            Assert.Equal(new[] { 4, 3 }, MainForm.ovlTracks.Routes.Cast<Track>().OrderBy(t => t.Index).Select(t => t.Points.Count));

            Assert.Equal(new[] { "Bridge", "Mill" }, MainForm.WaypointList.Select(w => w.Name));
            // Waypoint sequence numbers count from 1 in file order.
            Assert.Equal(new[] { 1, 2 }, MainForm.WaypointList.Select(w => w.SequenceNr));
            Assert.Equal(3, MainForm.WaypointList[0].Elevation);
            Assert.Equal(2, MainForm.ovlWaypoints.Markers.Count);
            Assert.False(MainForm.TrkImported || MainForm.WptImported);
            close(form);
        }

        [Fact]
        public void GpxNamedOnTheCommandLineOpensAtStart()
        {
            string file = writeGpx("start.gpx", 3, false);
            MainForm form = null;
            // Open runs inside WithModal, so the import window raised by the command-line file
            // gets answered while the main window is being built and shown.
            int seen = TestWindow.WithModal("Import GPX file", f => click(f, "btnImport"), () => form = TestWindow.Open(file));

            // A count above zero proves the import window appeared at start and was not skipped.
            Assert.True(seen > 0);
            Assert.Equal(2, MainForm.TrackList.Count);
            Assert.Equal(2, MainForm.ovlTracks.Routes.Count);
            Assert.Equal(2, MainForm.WaypointList.Count);
            close(form);
        }

        [Fact]
        public void UnreadableFileAndUntickedEntriesImportNothing()
        {
            MainForm form = TestWindow.Open();
            string broken = Path.Combine(folder, "broken.gpx");
            File.WriteAllText(broken, "<gpx><trk><trkpt lat=\"x\"");
            string message = null;
            // The analyzer and the error box both carry the title "Import GPX file", so the answer
            // tells them apart by type. The analyzer's Import button must be disabled; it is
            // cancelled, and the error box's first label text is kept before OK is pressed.
            TestWindow.WithModal("Import GPX file", f =>
            {
                if (f is gpxAnalyzer)
                {
                    Assert.False(f.Controls.Find("btnImport", true)[0].Enabled);
                    click(f, "btnCancel");
                }
                else
                {
                    message = all(f).OfType<Label>().First().Text;
                    answer(f, "OK");
                }
            }, () => form.openGpxTrack(broken));
            Assert.StartsWith("This file cannot be read", message);

            // A readable file, but with every entry in clbContents unticked before Import, must
            // leave the tracks, the waypoints and the map empty.
            TestWindow.WithModal("Import GPX file", f =>
            {
                CheckedListBox list = (CheckedListBox)f.Controls.Find("clbContents", true)[0];
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, false);
                click(f, "btnImport");
            }, () => form.openGpxTrack(writeGpx("none.gpx", 3, false)));
            Assert.Empty(MainForm.TrackList);
            Assert.Empty(MainForm.WaypointList);
            Assert.Empty(MainForm.ovlTracks.Routes);
            close(form);
        }

        [Fact]
        public void SavedHybridRouteOpenedAsNormalRouteBecomesOneTrack()
        {
            MainForm form = TestWindow.Open();
            string file = Path.Combine(folder, "hybrid.gpx");
            // One route of two rteseg parts, typed automatic and manual, plus two waypoints typed
            // "JHR wpt".
            File.WriteAllText(file, "<?xml version=\"1.0\"?><gpx version=\"1.1\" creator=\"Velmelix\" xmlns=\"http://www.topografix.com/GPX/1/1\">" +
                "<wpt lat=\"52.0\" lon=\"5.0\"><name>Start</name><type>JHR wpt</type></wpt><wpt lat=\"52.02\" lon=\"5.0\"><name>End</name><type>JHR wpt</type></wpt>" +
                "<rte><name>Tour</name><rteseg><type>automatic</type><rtept lat=\"52.0\" lon=\"5.0\"><ele>1</ele></rtept><rtept lat=\"52.01\" lon=\"5.0\"><ele>2</ele></rtept></rteseg>" +
                "<rteseg><type>manual</type><rtept lat=\"52.01\" lon=\"5.0\"><ele>2</ele></rtept><rtept lat=\"52.02\" lon=\"5.0\"><ele>4</ele></rtept></rteseg></rte></gpx>");

            // The outer timer answers the hybrid question and open's own timer answers the import
            // window.
            TestWindow.WithModal("Hybrid route detected", f => answer(f, "normal track or route"), () => open(form, file));

            // the segments meet at 52.01: that point is kept once
            Track tour = Assert.Single(MainForm.TrackList);
            Assert.Equal("Tour", tour.Name);
            Assert.Equal(new[] { 52.0, 52.01, 52.02 }, tour.TrackPoints.Select(tp => tp.Position.Lat));
            Assert.Equal(new[] { 1.0, 2, 4 }, tour.TrackPoints.Select(tp => tp.elevation));
            Assert.Single(MainForm.ovlTracks.Routes);
            Assert.Equal(new[] { "Start", "End" }, MainForm.WaypointList.Select(w => w.Name));
            // No segments in HrMain shows the route was loaded as a normal track, not as a hybrid
            // route.
            Assert.Equal(0, MainForm.HrMain.SegmentCount);
            close(form);
        }

        [Fact]
        public void ExportedGpxAndKmlImportWithTheSamePoints()
        {
            MainForm form = TestWindow.Open();
            importFromMenu(form, writeGpx("source.gpx", 5, true), "GPX");
            // A snapshot of every track point as a tuple of latitude, longitude, elevation and
            // time, used to compare after each round trip.
            var before = MainForm.TrackList.Select(t => t.TrackPoints.Select(tp => (tp.Position.Lat, tp.Position.Lng, tp.elevation, tp.time)).ToList()).ToList();
            var waypoints = MainForm.WaypointList.Select(w => (w.Name, w.Position.Lat, w.Position.Lng, w.Elevation)).ToList();

            // The same window is used for both formats; only the combo index and the file
            // extension change.
            foreach (string kind in new[] { "GPX", "KML" })
            {
                string file = Path.Combine(folder, "saved." + kind.ToLower());
                TestWindow.WithModal("Export tracks and waypoints", f =>
                {
                    ((ComboBox)f.Controls.Find("cmbFormat", true)[0]).SelectedIndex = kind == "KML" ? 1 : 0;
                    f.Controls.Find("txbFile", true)[0].Text = file;
                    click(f, "btnSave");
                }, () => TestWindow.Call(form, "SaveTracksToolStripMenuItemClick", null, EventArgs.Empty));
                Assert.True(File.Exists(file));

                // Answering "Yes" also removes the waypoints, so both lists are empty before the
                // re-import.
                TestWindow.WithModal("Remove waypoints?", f => answer(f, "Yes"), () => TestWindow.Call(form, "BtnClearTracksClick", null, EventArgs.Empty));
                Assert.Empty(MainForm.TrackList);
                Assert.Empty(MainForm.WaypointList);

                importFromMenu(form, file, kind);
                Assert.Equal(new[] { "Morning", "Evening" }, MainForm.TrackList.Select(t => t.Name));
                // KML keeps no times
                var after = MainForm.TrackList.Select(t => t.TrackPoints.Select(tp => (tp.Position.Lat, tp.Position.Lng, tp.elevation, tp.time)).ToList()).ToList();
                // For KML each expected tuple keeps its position and elevation but its time
                // becomes an empty string.
                Assert.Equal(kind == "GPX" ? before : before.Select(l => l.Select(p => (p.Item1, p.Item2, p.Item3, "")).ToList()).ToList(), after);
                Assert.Equal(waypoints, MainForm.WaypointList.Select(w => (w.Name, w.Position.Lat, w.Position.Lng, w.Elevation)));
            }
            close(form);
        }

        [Fact]
        public void SplitTrackKeepsThePointInBothPartsAndRefusesAnEnd()
        {
            MainForm form = TestWindow.Open();
            open(form, writeGpx("split.gpx", 5, false));
            // Splits Morning (five points, 52.000 to 52.004) at its point 2.
            MainForm.workTrackIndex = 0;
            form.clickedTrackpointMarker = MainForm.TrackList[0].TrackPoints[2];
            TestWindow.WithModal("Split track", f =>
            {
                f.Controls.Find("txbName2", true)[0].Text = "Afternoon";
                click(f, "btnOk");
            }, () => TestWindow.Call(form, "SplitAndSaveTrackToolStripMenuItemClick", null, EventArgs.Empty));

            // The new part is added at the end of the list under the name typed into txbName2.
            Assert.Equal(new[] { "Morning", "Evening", "Afternoon" }, MainForm.TrackList.Select(t => t.Name));
            Assert.Equal(new[] { 52.0, 52.001, 52.002 }, MainForm.TrackList[0].TrackPoints.Select(tp => Math.Round(tp.Position.Lat, 6)));
            // Point 2 (52.002) ends the first part and starts the second.
            Assert.Equal(new[] { 52.002, 52.003, 52.004 }, MainForm.TrackList[2].TrackPoints.Select(tp => Math.Round(tp.Position.Lat, 6)));
            // The second part is renumbered from 0.
            Assert.Equal(new[] { 0, 1, 2 }, MainForm.TrackList[2].TrackPoints.Select(tp => tp.sequenceNr));
            Assert.Equal(3, MainForm.ovlTracks.Routes.Count);
            // The track panel's combo list already holds the new track.
            Assert.Equal(3, form.te.cmbTracks.Items.Count);

            // the last point of a track is no split point
            MainForm.workTrackIndex = 0;
            // After the split Morning has three points, so index 2 is now its last point.
            form.clickedTrackpointMarker = MainForm.TrackList[0].TrackPoints[2];
            bool okEnabled = true;
            TestWindow.WithModal("Split track", f =>
            {
                okEnabled = f.Controls.Find("btnOk", true)[0].Enabled;
                click(f, "btnCancel");
            }, () => TestWindow.Call(form, "SplitAndSaveTrackToolStripMenuItemClick", null, EventArgs.Empty));
            Assert.False(okEnabled);
            Assert.Equal(3, MainForm.TrackList.Count);
            close(form);
        }

        static string facts(TrackEdit p_te)
        {
            return p_te.Controls.Find("lblFacts", true)[0].Text;
        }

        [Fact]
        public void UndoAndRedoOfAnInsertedTrackpointShowInTheTrackPanel()
        {
            MainForm form = TestWindow.Open();
            open(form, writeGpx("undo.gpx", 4, false));
            // Opens the track panel, so its facts label can be checked after each edit.
            TestWindow.Call(form, "BtnPropertiesClick", null, EventArgs.Empty);
            TrackEdit te = (TrackEdit)Application.OpenForms["TrackEdit"];
            MainForm.workTrackIndex = 0;
            form.clickedTrackpointMarker = MainForm.TrackList[0].TrackPoints[1];

            TestWindow.Call(form, "AddATrackpointToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(5, MainForm.TrackList[0].TrackPoints.Count);
            // The new point goes after the clicked point 1, halfway to point 2: (52.001 + 52.002)
            // / 2 = 52.0015, at index 2.
            Assert.Equal(52.0015, MainForm.TrackList[0].TrackPoints[2].Position.Lat, 6);
            Assert.Contains("Points:           5", facts(te));

            TestWindow.Call(form, "UndoLastEditToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(4, MainForm.TrackList[0].TrackPoints.Count);
            Assert.Contains("Points:           4", facts(te));
            // the other track stays on the map
            Assert.Equal(new[] { 4, 3 }, MainForm.ovlTracks.Routes.Cast<Track>().OrderBy(t => t.Index).Select(t => t.Points.Count));

            TestWindow.Call(form, "RedoLastUndoRToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(5, MainForm.TrackList[0].TrackPoints.Count);
            Assert.Contains("Points:           5", facts(te));
            Assert.Equal(new[] { 5, 3 }, MainForm.ovlTracks.Routes.Cast<Track>().OrderBy(t => t.Index).Select(t => t.Points.Count));

            // On a track of one point the new point is appended.
            MainForm.TrackList[1].TrackPoints.RemoveRange(1, 2);
            MainForm.workTrackIndex = 1;
            form.clickedTrackpointMarker = MainForm.TrackList[1].TrackPoints[0];
            TestWindow.Call(form, "AddATrackpointToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(2, MainForm.TrackList[1].TrackPoints.Count);
            close(form);
        }

        [Fact]
        public void CtrlDragInDrawModeDropsTrackpointsAndSelectsNothing()
        {
            MainForm form = TestWindow.Open();
            // Switches the map into draw mode before the drag.
            TestWindow.Call(form, "BtnDrawClick", null, EventArgs.Empty);
            // Mono's X11 keyboard state, which Control.ModifierKeys reads: Ctrl held (0x11 is VK_CONTROL).
            byte[] keys = (byte[])TestWindow.Field(TestWindow.Field(typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11"), "Keyboard"), "key_state_table");
            // The high bit, 0x80, marks the key as down.
            keys[0x11] = 0x80;
            try
            {
                TestWindow.Drag(form.MainMapControl, MouseButtons.Left, new System.Drawing.Point(300, 300), new System.Drawing.Point(360, 340));
            }
            finally { keys[0x11] = 0; }

            // Dispose emptied TrackList, so a track at index 0 can only come from the drag.
            Assert.NotEmpty(MainForm.TrackList[0].TrackPoints);
            Assert.True(form.MainMapControl.SelectedArea.IsEmpty);
            Assert.Equal(RectLatLng.Empty, MainForm.MainMapSelectedArea);
            close(form);
        }

        [Fact]
        public void RemoveTrackBeforeOrAfterThisPointCutsTheClickedTrackAndUndoBringsItBack()
        {
            MainForm form = TestWindow.Open();
            open(form, writeGpx("before.gpx", 5, false));
            // The clicked point is on track 0 while track 1 is the active one.
            MainForm.workTrackIndex = 1;
            form.clickedTrackpointMarker = MainForm.TrackList[0].TrackPoints[2];
            // Cuts track 0 before its point 2, not the active track 1. What is left, 52.002 to
            // 52.004, is renumbered from 0.
            TestWindow.Call(form, "RemoveTrackBeforeThisPointToolStripMenuItemClick", null, EventArgs.Empty);

            Assert.Equal(new[] { 52.002, 52.003, 52.004 }, MainForm.TrackList[0].TrackPoints.Select(tp => Math.Round(tp.Position.Lat, 6)));
            Assert.Equal(new[] { 0, 1, 2 }, MainForm.TrackList[0].TrackPoints.Select(tp => tp.sequenceNr));
            Assert.Equal(3, MainForm.TrackList[1].TrackPoints.Count);
            TestWindow.Call(form, "UndoLastEditToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(5, MainForm.TrackList[0].TrackPoints.Count);

            MainForm.workTrackIndex = 1;
            form.clickedTrackpointMarker = MainForm.TrackList[0].TrackPoints[1];
            // Cutting after point 1 keeps points 0 and 1 only.
            TestWindow.Call(form, "RemoveTrackAfterThisPointToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(2, MainForm.TrackList[0].TrackPoints.Count);
            TestWindow.Call(form, "UndoLastEditToolStripMenuItemClick", null, EventArgs.Empty);
            Assert.Equal(5, MainForm.TrackList[0].TrackPoints.Count);
            Assert.Equal(3, MainForm.TrackList[1].TrackPoints.Count);
            close(form);
        }

        [Fact]
        public void MergeJoinsTheTwoTracksWhoseEndsAreSelectedAndAPreviewAloneChangesNothing()
        {
            MainForm form = TestWindow.Open();
            string file = Path.Combine(folder, "merge.gpx");
            // South runs from 52.000 to 52.002 and North from 52.003 to 52.005, three points each.
            File.WriteAllText(file, "<gpx version=\"1.1\" xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><name>South</name><trkseg>" + trkpt(52.0, 0, false) + trkpt(52.0, 1, false) + trkpt(52.0, 2, false)
                + "</trkseg></trk><trk><name>North</name><trkseg>" + trkpt(52.003, 0, false) + trkpt(52.003, 1, false) + trkpt(52.003, 2, false) + "</trkseg></trk></gpx>");
            open(form, file);
            // a right-drag round South's end (52.002) and North's start (52.003)
            form.MainMapControl.Position = new PointLatLng(52.0025, 5.1);
            form.MainMapControl.Zoom = 16;
            // Converts a position to the map control's own pixel coordinates for the drag.
            Func<double, double, System.Drawing.Point> at = (lat, lng) => { GPoint g = form.MainMapControl.FromLatLngToLocal(new PointLatLng(lat, lng)); return new System.Drawing.Point((int)g.X, (int)g.Y); };
            // The box spans latitudes 52.0015 to 52.0035 and longitudes 5.099 to 5.101. It holds
            // South's 52.002 and North's 52.003, but not 52.001 or 52.004.
            TestWindow.Drag(form.MainMapControl, MouseButtons.Right, at(52.0035, 5.099), at(52.0015, 5.101));
            Func<Form> show = () =>
            {
                // Opens the merge window, answers OK on a message box titled with the product
                // name, and pumps pending messages before looking the window up by name.
                TestWindow.WithModal(Program.ProductName, f => answer(f, "OK"), () => { TestWindow.Call(form, "mergeTracks_Click", null, EventArgs.Empty); Application.DoEvents(); });
                return Application.OpenForms["Merge2tracks"];
            };
            // North's points as "trackIndex/sequenceNr", to check that Prepare followed by closing
            // the window changes nothing.
            string[] north = MainForm.TrackList[1].TrackPoints.Select(tp => tp.trackIndex + "/" + tp.sequenceNr).ToArray();
            Form merge = show();
            click(merge, "btnPrepare");
            merge.Close();
            Assert.Equal(north, MainForm.TrackList[1].TrackPoints.Select(tp => tp.trackIndex + "/" + tp.sequenceNr));

            merge = show();
            // Merge stays disabled until Prepare has run.
            Assert.False(merge.Controls.Find("btnMerge", true)[0].Enabled);
            click(merge, "btnPrepare");
            click(merge, "btnMerge");
            merge.Close();
            Track merged = Assert.Single(MainForm.TrackList);
            Assert.Equal("merged track", merged.Name);
            // Three plus three points, numbered 0 to 5.
            Assert.Equal(Enumerable.Range(0, 6), merged.TrackPoints.Select(tp => tp.sequenceNr));
            close(form);
        }

        [Fact]
        public void TrackPanelRenamesAndOptimizesTheChosenTrack()
        {
            MainForm form = TestWindow.Open();
            open(form, writeGpx("edit.gpx", 6, false));
            TestWindow.Call(form, "BtnPropertiesClick", null, EventArgs.Empty);
            TrackEdit te = form.te;
            Assert.Same(te, Application.OpenForms["TrackEdit"]);
            Assert.Equal(new object[] { "Morning", "Evening" }, te.cmbTracks.Items.Cast<object>());
            // The panel opens on the working track, Evening, the last one imported.
            Assert.Equal(1, te.cmbTracks.SelectedIndex);

            // Choosing a track in the panel's combo also sets MainForm's working track.
            te.cmbTracks.SelectedIndex = 0;
            Assert.Equal(0, MainForm.workTrackIndex);
            te.Controls.Find("txbName", true)[0].Text = "Dawn";
            click(te, "btnApply");
            Assert.Equal("Dawn", MainForm.TrackList[0].Name);
            // Apply renames the track in the list and in the combo.
            Assert.Equal("Dawn", te.cmbTracks.Items[0]);

            // the panel's toggle reaches MainForm's flag and its menu check
            te.chkShowGradients.Checked = true;
            Assert.True(MainForm.ShowGradients);
            Assert.True(((ToolStripMenuItem)TestWindow.Field(form, "showGradientsToolStripMenuItem")).Checked);
            // Unchecked again so the flag does not carry over into the optimize step.
            te.chkShowGradients.Checked = false;

            // a straight line: within 1000 m only the ends of each run stay
            ((NumericUpDown)te.Controls.Find("nudDistance", true)[0]).Value = 1000;
            click(te, "btnOptimize");
            // Six points on one line, 111 m apart (555 m in all, under 1000 m), so the four inner
            // points can go.
            Assert.Equal("4 of 6 points can go", te.Controls.Find("lblOptimized", true)[0].Text);
            // Optimize only counts points; the track stays unchanged until the result is saved.
            Assert.Equal(6, MainForm.TrackList[0].TrackPoints.Count);
            click(te, "btnSaveOptimized");
            Assert.Equal(new[] { 52.0, 52.005 }, MainForm.TrackList[0].TrackPoints.Select(tp => Math.Round(tp.Position.Lat, 6)));
            Assert.Equal(new[] { 0, 1 }, MainForm.TrackList[0].TrackPoints.Select(tp => tp.sequenceNr));
            // The map route of track 0 shows the saved points, not the old six.
            Assert.Equal(2, MainForm.ovlTracks.Routes.Cast<Track>().First(t => t.Index == 0).Points.Count);

            // A second call closes the open panel instead of opening another.
            TestWindow.Call(form, "BtnPropertiesClick", null, EventArgs.Empty);
            Assert.Null(Application.OpenForms["TrackEdit"]);
            close(form);
        }

        [Fact]
        public void SpeedChartSkipsRepeatedTimesAndInfoShowsTheFacts()
        {
            MainForm form = TestWindow.Open();
            string file = Path.Combine(folder, "speed.gpx");
            // The third point repeats the second one's time, 10:01:00. Elevations are 10, 30, 20
            // and 25.
            double[] lats = { 52.0, 52.001, 52.002, 52.005 };
            string[] times = { "10:00:00", "10:01:00", "10:01:00", "10:03:00" };
            File.WriteAllText(file, "<gpx version=\"1.1\" xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><name>Ride</name><trkseg>" +
                string.Concat(lats.Select((lat, i) => string.Format(CultureInfo.InvariantCulture, "<trkpt lat=\"{0}\" lon=\"5\"><ele>{1}</ele><time>2024-05-01T{2}Z</time></trkpt>", lat, new[] { 10, 30, 20, 25 }[i], times[i]))) +
                "</trkseg></trk></gpx>");
            // other.gpx adds Morning and Evening first, so Ride is imported as the third track, at
            // index 2.
            open(form, writeGpx("other.gpx", 3, false));
            open(form, file);
            // Repainting track 0 puts its route last on the map, out of the list's order.
            form.paintTrackWithTrackpoints(MainForm.TrackList[0], true, true, true, true, false, false);

            System.Collections.Generic.List<System.Drawing.PointF> profile = null;
            double average = 0;
            TestWindow.WithModal("Speed chart of track Ride", f =>
            {
                profile = (System.Collections.Generic.List<System.Drawing.PointF>)TestWindow.Field(f, "profile");
                average = (double)TestWindow.Field(f, "averageSpeed");
                f.Close();
            }, () => TestWindow.Call(form, "ShowSpeedChartToolStripMenuItemClick", null, EventArgs.Empty));

            // step is the distance in km of 0.001 degree of latitude along the track.
            double step = geoTools.geoDistance(new PointLatLng(52.0, 5), new PointLatLng(52.001, 5), "km");
            // the point with the repeated time gives no speed; its distance counts toward the next
            Assert.Equal(2, profile.Count);
            Assert.Equal(step, profile[0].X, 3);
            // Point 1: one step in one minute gives step * 60 km per hour, at distance step.
            Assert.Equal(step * 60, profile[0].Y, 1);
            Assert.Equal(step * 5, profile[1].X, 3);
            // Point 3: four steps (one from point 2, three to point 3) in two minutes give step *
            // 120, at a cumulative distance of step * 5.
            Assert.Equal(step * 4 * 30, profile[1].Y, 1);
            // Five steps in three minutes average step * 100 km per hour.
            Assert.Equal(step * 5 * 20, average, 0);

            string text = null;
            TestWindow.WithModal("Track info: Ride", f =>
            {
                text = f.Controls.Find("txbFacts", true)[0].Text;
                f.Close();
            }, () => TestWindow.Call(form, "TrackInfoToolStripMenuItemClick", null, EventArgs.Empty));
            Assert.Contains("Points:           4", text);
            // The lowest and highest of the elevations 10, 30, 20 and 25.
            Assert.Contains("Lowest / highest: 10 m / 30 m", text);
            // Ascent is 20 + 5 = 25 (10 to 30, then 20 to 25) and descent is 10 (30 to 20).
            Assert.Contains("Ascent / descent: 25 m / 10 m", text);
            // From 10:00:00 to 10:03:00.
            Assert.Contains("Duration:         0:03:00", text);
            close(form);
        }
    }
}
