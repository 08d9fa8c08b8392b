using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class RoutingTests
    {
        const string Key = "abcdefghijklmnopqrstuvwxyz";
        static readonly PointLatLng A = new PointLatLng(52.09, 5.12), B = new PointLatLng(52.16, 5.39);

        /// <summary>The main window against the stand-in, with A and B set as the map's context menu sets them, and no provider ticked.</summary>
        static MainForm OpenWithAB()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            MainForm.KeyMapQuestRouting = MainForm.KeyORSRouting = Key;
            MainForm.useRoutingMapQuestPed = MainForm.useRoutingMapQuestBic = MainForm.useRoutingMapQuestCar = MainForm.useRoutingMapQuestCarShortest = false;
            MainForm.useRoutingGooglePed = MainForm.useRoutingGoogleBic = MainForm.useRoutingGoogleCar = false;
            MainForm.useRoutingORSPed = MainForm.useRoutingORSBic = MainForm.useRoutingORSCar = false;
            MainForm.WaypointList.Clear();
            MainForm.ovlWaypoints.Markers.Clear();
            Set(form, "clickPosition", A);
            TestWindow.Call(form, "SetAsStartingPointToolStripMenuItemClick", null, EventArgs.Empty);
            Set(form, "clickPosition", B);
            TestWindow.Call(form, "SetAsDestinationToolStripMenuItemClick", null, EventArgs.Empty);
            return form;
        }

        static void Set(object p_target, string p_name, object p_value)
        {
            var f = p_target.GetType().GetField(p_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            f.SetValue(p_target, p_value);
        }

        /// <summary>Pumps the window's messages until p_done holds (the ORS clients answer asynchronously).</summary>
        static void Until(Func<bool> p_done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!p_done() && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            Assert.True(p_done(), "timed out");
        }

        static GeoRoute Route(GMapOverlay p_overlay)
        {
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
                Until(() => MainForm.ovlRouteORS.Routes.Count > 0);
                foreach (GMapOverlay overlay in new[] { MainForm.ovlRouteMapQuest, MainForm.ovlRouteGoogle, MainForm.ovlRouteORS })
                {
                    GeoRoute route = Route(overlay);
                    Assert.Equal(A.Lat, route.Points[0].Lat, 4);
                    Assert.Equal(B.Lng, route.Points[route.Points.Count - 1].Lng, 4);
                    // longer than the straight line, and walked at about 5 km/h
                    Assert.InRange(route.Distance, geoTools.geoDistance(A, B, "km"), 1.2 * geoTools.geoDistance(A, B, "km"));
                    Assert.InRange(route.TravelTime / 3600.0, route.Distance / 5.5, route.Distance / 4.5);
                }
                Assert.Equal("ORS foot", ((Control)TestWindow.Field(form, "lblORS")).Text);
                Assert.Contains("km", ((Control)TestWindow.Field(form, "lblDistanceORS")).Text);
            }
            finally { form.Close(); }
        }
    }
}
