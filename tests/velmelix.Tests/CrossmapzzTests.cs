using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using Xunit;

namespace velmelix.Tests
{
    /// <summary>The Crossmapzz window, opened as MainForm's btnCrossMaps opens it.</summary>
    public class CrossmapzzTests
    {
        static CrossMainForm OpenCross(MainForm p_main)
        {
            TestWindow.Call(p_main, "BtnCrossMaps_Click", null, EventArgs.Empty);
            Application.DoEvents();
            Assert.True(MainForm.crossmapzzRunning);
            return p_main.cross4;
        }

        static GMapControl[] Maps(CrossMainForm p_cross)
        {
            return (GMapControl[])TestWindow.Field(p_cross, "maps");
        }

        static T Control<T>(CrossMainForm p_cross, string p_name) where T : Control
        {
            return (T)TestWindow.Field(p_cross, p_name);
        }

        static GMapOverlay Overlay(GMapControl p_map, string p_id)
        {
            return p_map.Overlays.First(o => o.Id == p_id);
        }

        static void Close(MainForm p_main)
        {
            p_main.Close();
            Application.DoEvents();
            Assert.False(MainForm.crossmapzzRunning);
        }

        [Fact]
        public void MapsFollowTheMainMapsPositionAndZoom()
        {
            MainForm main = TestWindow.Open();
            main.MainMapControl.Position = new PointLatLng(50.85, 4.35);
            main.MainMapControl.Zoom = 12;
            CrossMainForm cross = OpenCross(main);
            GMapControl[] maps = Maps(cross);
            // Without settings the first map is an overview 4 levels out, the others match the main map.
            Assert.All(maps, m => Assert.Equal(50.85, m.Position.Lat, 6));
            Assert.Equal(new double[] { 8, 12, 12, 12 }, maps.Select(m => m.Zoom));

            main.MainMapControl.Zoom = 14;
            Assert.Equal(new double[] { 10, 14, 14, 14 }, maps.Select(m => m.Zoom));

            // A drag on the main map ends in MouseUp: the maps take its new centre.
            main.MainMapControl.Position = new PointLatLng(48.2, 16.37);
            TestWindow.Call(main, "GMapControl1MouseUp", main.MainMapControl, new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.All(maps, m => Assert.Equal(16.37, m.Position.Lng, 6));

            // The mouse on the main map shows as a cross on the maps.
            TestWindow.Call(main, "GMapControl1MouseMove", main.MainMapControl, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
            GMapMarker cursor = Overlay(maps[1], "cursor").Markers[0];
            Assert.True(cursor.IsVisible);
            Assert.Equal(main.MainMapControl.FromLocalToLatLng(10, 10), cursor.Position);
            cross.Close();
            main.Close();
        }

        [Fact]
        public void OffsetsAndFollowRules()
        {
            MainForm main = TestWindow.Open();
            main.MainMapControl.Zoom = 10;
            CrossMainForm cross = OpenCross(main);
            GMapControl[] maps = Maps(cross);

            // Zooming a map itself changes its offset, which it keeps as the main map zooms.
            maps[2].Zoom = 12;
            Assert.Equal(2m, Control<NumericUpDown>(cross, "nudZoom3").Value);
            main.MainMapControl.Zoom = 8;
            Assert.Equal(10, maps[2].Zoom);
            // At the main map's smallest zoom the overview stops at its own limit; its offset stays.
            main.MainMapControl.Zoom = 4;
            Assert.Equal(1, maps[0].Zoom);
            Assert.Equal(-4m, Control<NumericUpDown>(cross, "nudZoom1").Value);
            main.MainMapControl.Zoom = 9;
            Assert.Equal(5, maps[0].Zoom);

            // With "Follow main map" off, a drag leaves the maps where they are; a position set by the
            // program (search, go to) still moves them.
            Control<CheckBox>(cross, "chkFollow").Checked = false;
            PointLatLng before = maps[0].Position;
            main.MainMapControl.Position = new PointLatLng(40.4, -3.7);
            TestWindow.Call(main, "GMapControl1MouseUp", main.MainMapControl, new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.Equal(before, maps[0].Position);
            main.SetCurrentMapPosition(new PointLatLng(41.39, 2.17), 0, true);
            Assert.All(maps, m => Assert.Equal(new PointLatLng(41.39, 2.17), m.Position));

            // A selection on the main map is shown on the maps.
            main.MainMapControl.SelectedArea = main.MainMapControl.ViewArea;
            TestWindow.Call(main, "MainMapControl_OnSelectionChange", main.MainMapControl.SelectedArea, false);
            Assert.All(maps, m => Assert.Equal(main.MainMapControl.SelectedArea, m.SelectedArea));
            cross.Close();
            main.Close();
        }

        [Fact]
        public void RouteDrawnOnTheMainMapAppearsOnTheMaps()
        {
            MainForm main = TestWindow.Open();
            TestWindow.Call(main, "removeHybridRoute");
            // A routing service's route that is on the main map before the window opens is shown too.
            main.ORSPoints = new List<PointLatLng> { new PointLatLng(50.0, 4.0), new PointLatLng(50.1, 4.2) };
            main.showORSRoute("foot-walking");
            CrossMainForm cross = OpenCross(main);
            GMapControl map = Maps(cross)[3];
            GMapOverlay routes = Overlay(map, "routes");
            Assert.Single(routes.Routes);

            // A hand-drawn leg of the hybrid route, with its two waypoints.
            TestWindow.Call(main, "dropHRManualPoint", new PointLatLng(50.2, 4.4), true);
            TestWindow.Call(main, "dropHRManualPoint", new PointLatLng(50.3, 4.5), true);
            TestWindow.Call(main, "dropHRManualPoint", new PointLatLng(50.4, 4.7), true);
            TestWindow.Call(main, "saveLoosePointsAsSegment");
            Assert.Equal(2, routes.Routes.Count);
            Assert.Equal(new PointLatLng(50.4, 4.7), routes.Routes[1].Points.Last());
            Assert.Equal(2, Overlay(map, "hybrid").Markers.Count);

            // A route that left the main map is dropped with the next route that arrives.
            MainForm.ovlRouteORS.Routes.Clear();
            cross.syncRoute(MainForm.HrMain.GetRouteSegmentByIndex(0));
            Assert.Single(routes.Routes);

            // Undoing the leg takes its end waypoint off, then the route and the start waypoint.
            TestWindow.Call(main, "undoLastRouteSegment", true);
            Assert.Empty(Overlay(map, "hybrid").Markers);
            Assert.Empty(routes.Routes);
            cross.Close();
            main.Close();
        }

        [Fact]
        public void SettingsAreSavedAndComeBack()
        {
            MainForm main = TestWindow.Open();
            CrossMainForm cross = OpenCross(main);
            Control<ComboBox>(cross, "cmbMapCount").SelectedIndex = 1;
            Control<CheckBox>(cross, "chkArrange").Checked = false;
            Control<CheckBox>(cross, "chkCursor").Checked = false;
            Control<NumericUpDown>(cross, "nudZoom2").Value = -2;
            // The map source of the second map, chosen in the program's list.
            TestWindow.WithModal("Map source", f =>
            {
                ListBox list = (ListBox)f.Controls.Find("lstProviders", true)[0];
                list.SelectedIndex = list.Items.IndexOf("Bing Map");
                TestWindow.Call(f, "BtnOkClick", null, EventArgs.Empty);
            }, () => Control<Button>(cross, "btnProvider2").PerformClick());
            Assert.Equal("Bing Map", Control<Button>(cross, "btnProvider2").Text);
            cross.Bounds = new Rectangle(100, 120, 400, 500);
            // Closing the program saves the window's settings.
            main.Close();
            Application.DoEvents();
            Assert.True(File.Exists(Program.Crossmapzz_iniFile));

            // It was running at exit, so the next start opens it by itself.
            Program.versionInfo = 3;
            main = new MainForm(new string[0]);
            main.Show();
            Application.DoEvents();
            Assert.True(MainForm.crossmapzzRunning);
            cross = main.cross4;
            Assert.True(cross.Visible);
            Assert.Equal(1, Control<ComboBox>(cross, "cmbMapCount").SelectedIndex);
            Assert.Equal(2, Control<TableLayoutPanel>(cross, "tlpMaps").Controls.Count);
            Assert.False(Control<CheckBox>(cross, "chkArrange").Checked);
            Assert.False(Control<CheckBox>(cross, "chkCursor").Checked);
            Assert.Equal(-2m, Control<NumericUpDown>(cross, "nudZoom2").Value);
            Assert.Equal("Bing Map", Control<Button>(cross, "btnProvider2").Text);
            Assert.Equal(new Rectangle(100, 120, 400, 500), cross.Bounds);
            Close(main);
        }

        [Fact]
        public void UnreadableSettingsKeepTheirDefaultsAndTheWindowStaysOnScreen()
        {
            MainForm main = TestWindow.Open();
            File.WriteAllText(Program.Crossmapzz_iniFile,
                "[window]\nLeft=-9000\nTop=-9000\nWidth=300\nHeight=x\nArrange=False\n[maps]\nCount=9\nFollow=maybe\n[map1]\nProvider=999\nZoomOffset=-40\n");
            CrossMainForm cross = OpenCross(main);
            // An unknown map source becomes OpenStreetMap; out-of-range numbers are brought in range.
            Assert.Equal("OpenStreetMap", Control<Button>(cross, "btnProvider1").Text);
            Assert.Equal(-10m, Control<NumericUpDown>(cross, "nudZoom1").Value);
            Assert.Equal(3, Control<ComboBox>(cross, "cmbMapCount").SelectedIndex);
            Assert.True(Control<CheckBox>(cross, "chkFollow").Checked);
            // A place on no screen becomes the right edge of the main window's screen.
            Rectangle area = Screen.FromControl(main).WorkingArea;
            Assert.Equal(area.Right, cross.Right);
            Assert.Equal(300, cross.Width);
            Close(main);
        }

        [Fact]
        public void BesideTheMainWindowAndBackWhenClosed()
        {
            MainForm main = TestWindow.Open();
            main.Bounds = new Rectangle(50, 60, 900, 700);
            CrossMainForm cross = OpenCross(main);
            Rectangle area = Screen.FromControl(main).WorkingArea;
            Assert.Equal(area.Right, cross.Right);
            Assert.Equal(cross.Left, main.Right);
            Assert.Equal(area.Height, main.Height);
            // The button closes the window again and the main window gets its place back.
            TestWindow.Call(main, "BtnCrossMaps_Click", null, EventArgs.Empty);
            Application.DoEvents();
            Assert.True(cross.IsDisposed);
            Assert.False(MainForm.crossmapzzRunning);
            Assert.Equal(new Rectangle(50, 60, 900, 700), main.Bounds);
            // cross4 stays set after closing; a selection still reaches it without harm.
            TestWindow.Call(main, "MainMapControl_OnSelectionChange", main.MainMapControl.ViewArea, false);
            main.Close();
        }
    }
}
