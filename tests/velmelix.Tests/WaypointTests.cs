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
    public class WaypointTests
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "velmelix-wpt-" + Guid.NewGuid().ToString("N"));

        public WaypointTests()
        {
            Directory.CreateDirectory(folder);
        }

        /// <summary>Opens the main window with empty waypoint and hybrid route overlays (they are static).</summary>
        static MainForm Open()
        {
            MainForm form = TestWindow.Open();
            foreach (GMapOverlay o in new[] { MainForm.ovlWaypoints, MainForm.ovlHybridRoutesAutomatic, MainForm.ovlHybridRouteManual }) o.Clear();
            MainForm.tracksFolder = MainForm.favouritesFolder;
            return form;
        }

        /// <summary>Closes the main window without the questions about unsaved data.</summary>
        static void Close(MainForm p_form)
        {
            MainForm.confirmCloseIfUnsavedData = false;
            p_form.Close();
            MainForm.confirmCloseIfUnsavedData = true;
        }

        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        /// <summary>Presses the button labelled p_text (in a message box).</summary>
        static void Press(Form p_form, string p_text)
        {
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
            ComboBox name = all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = p_file;
            all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control p_parent)
        {
            foreach (Control c in p_parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        static void SetMouseOver(GMapMarker p_marker, bool p_over)
        {
            typeof(GMapMarker).GetProperty("IsMouseOver").SetValue(p_marker, p_over);
        }

        static string[] Names()
        {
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
                TestWindow.WithModal("New waypoint", f => { Find<TextBox>(f, "txbName").Text = "Bakery"; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                form.clickPosition = new PointLatLng(52.38, 4.90);
                TestWindow.WithModal("New waypoint", f => { Find<TextBox>(f, "txbName").Text = " "; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                form.clickPosition = new PointLatLng(52.39, 4.91);
                TestWindow.WithModal("New waypoint", f => Click(f, "btnCancel"),
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                Assert.Equal(new[] { "1 Bakery", "2 Waypoint 2" }, Names());
                Assert.Equal(2, MainForm.ovlWaypoints.Markers.Count);
                Assert.Equal(new PointLatLng(52.38, 4.90), MainForm.WaypointList[1].Position);

                // The waypoint under the mouse is edited in place; Cancel leaves it as it was.
                WayPoint bakery = MainForm.WaypointList[0];
                SetMouseOver(bakery, true);
                TestWindow.WithModal("Edit waypoint", f => { Find<TextBox>(f, "txbAddress").Text = "Main street 1"; Click(f, "btnOk"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                TestWindow.WithModal("Edit waypoint", f => { Find<TextBox>(f, "txbAddress").Text = "elsewhere"; Click(f, "btnCancel"); },
                    () => TestWindow.Call(form, "EditWaypointClick", null, EventArgs.Empty));
                SetMouseOver(bakery, false);
                Assert.Equal("Main street 1", bakery.Address);
                Assert.Equal(2, MainForm.WaypointList.Count);

                // The list: the second moves up and gets number 1 (its default name follows), the bakery is renamed.
                TestWindow.WithModal("Waypoints", f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "dgvWaypoints");
                    grid.Rows[0].Cells["colName"].Value = "Baker's";
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Click(f, "btnUp");
                    Click(f, "btnOk");
                }, () => TestWindow.Call(form, "WaypointEditClick", null, EventArgs.Empty));
                Assert.Equal(new[] { "1 Waypoint 1", "2 Baker's" }, Names());
                Assert.Equal("Main street 1", MainForm.WaypointList[1].Address);
                Assert.Same(MainForm.WaypointList[0], MainForm.ovlWaypoints.Markers[0]);

                // Deleting in the list renumbers the rest; Cancel would have kept both.
                TestWindow.WithModal("Waypoints", f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "dgvWaypoints");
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
                MainForm.tracksFolder = folder;
                MainForm.WaypointList.Clear();
                foreach (var p in new[] { new { Lat = 48.8584, Lng = 2.2945, Name = "Eiffel tower" }, new { Lat = 48.8606, Lng = 2.3376, Name = "Louvre" } })
                {
                    WayPoint wp = waypointsListEdit.createNewWaypoint(new WayPoint { Position = new PointLatLng(p.Lat, p.Lng), Name = p.Name, Description = "sight", Address = "Paris" },
                        MainForm.WaypointList.Count);
                    MainForm.WaypointList.Add(wp);
                }
                string gpx = Path.Combine(folder, "wp.gpx");
                string kml = Path.Combine(folder, "wp.kml");
                TestWindow.WithModal("Export waypoints", f => { Find<TextBox>(f, "txbFile").Text = gpx; Click(f, "btnSave"); },
                    () => TestWindow.Call(form, "SaveWaypointsClick", null, EventArgs.Empty));
                TestWindow.WithModal("Export waypoints", f =>
                {
                    Find<TextBox>(f, "txbFile").Text = Path.Combine(folder, "wp.gpx");
                    Find<RadioButton>(f, "rbnKml").Checked = true;
                    Assert.Equal(kml, Find<TextBox>(f, "txbFile").Text);
                    Click(f, "btnSave");
                }, () => TestWindow.Call(form, "SaveWaypointsClick", null, EventArgs.Empty));
                Assert.Contains("<name>Louvre</name>", File.ReadAllText(gpx));
                Assert.Contains("2.3376,48.8606", File.ReadAllText(kml));

                // GPX: the points are appended after the waypoint already there and numbered on; an unticked one stays out.
                MainForm.WaypointList.RemoveAt(1);
                TestWindow.WithModal("Open waypoints file", f => AnswerFileDialog(f, gpx), () =>
                    TestWindow.WithModal("Import waypoints from GPX file", f =>
                    {
                        // The window is up while its file dialog is still open.
                        if (Find<DataGridView>(f, "dgvPoints").Rows.Count < 2) return;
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
                        Find<CheckBox>(f, "chkReplace").Checked = true;
                        Click(f, "btnImport");
                    }, () => TestWindow.Call(form, "ImportWaypointsFromKmlClick", null, EventArgs.Empty)));
                Assert.Equal(new[] { "1 Eiffel tower", "2 Louvre" }, Names());
                Assert.Equal("sight", MainForm.WaypointList[0].Description);
                Assert.Equal(new PointLatLng(48.8584, 2.2945), MainForm.WaypointList[0].Position);

                File.WriteAllText(gpx, "keep");
                // An existing file is only replaced when the user says so; the window stays for another name.
                int tries = 0;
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
    }
}
