using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;
using Xunit;
using static velmelix.Tests.TestWindow;

namespace velmelix.Tests
{
    /// <summary>
    /// Map objects (show/hide, from tracks, export and import) and the OpenStreetMap and search windows,
    /// driven through MainForm's handlers against the web-service stand-in (its extract lies round the Dam
    /// in Amsterdam).
    /// </summary>
    public class MapObjectAndOsmTests : IDisposable
    {
        static readonly PointLatLng dam = new PointLatLng(52.3731, 4.8926);
        readonly MainForm form;

        public MapObjectAndOsmTests()
        {
            StartServices();
            form = Open();
            form.MainMapControl.Position = dam;
            form.MainMapControl.Zoom = 14;
            Application.DoEvents();
        }

        public void Dispose()
        {
            OsmData.Clear();
            MainForm.TrackList.Clear();
            MainForm.ovlGooglePlaces.Markers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close();
            form.Close();
        }

        static T Control<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        static void Select(ListView p_list, string p_text)
        {
            p_list.Items.Cast<ListViewItem>().First(i => i.Text == p_text).Selected = true;
            Application.DoEvents();
        }

        [Fact]
        public void StreetsOfTheViewAreFoundDrawnAndOneIsLocated()
        {
            Call(form, "searchStreetsToolStripMenuItem_Click", null, EventArgs.Empty);
            OsmStreets streets = OpenForm<OsmStreets>();
            Call(streets, "btnSearch_Click", null, EventArgs.Empty);

            ListView list = Control<ListView>(streets, "lvwStreets");
            string[] names = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            Assert.Equal(new[] { "Damrak", "Damstraat", "Kalverstraat", "Nieuwendijk", "Raadhuisstraat", "Rokin", "Warmoesstraat" }, names);
            // Rokin is two ways, one row, both drawn.
            Assert.Equal(2, MainForm.ovlOsmWays.Routes.Cast<GeoLine>().Count(l => l.Name == "Rokin"));
            Assert.Equal(8, MainForm.ovlOsmWays.Routes.Count);

            form.MainMapControl.Zoom = 12;
            Select(list, "Kalverstraat");
            Assert.Equal(17, form.MainMapControl.Zoom);
            Assert.Equal(52.3700, form.MainMapControl.Position.Lat, 3);
            Assert.Single(MainForm.ovlAccentMarker.Markers);

            // A click on the second Rokin way on the map selects the Rokin row.
            streets.SelectMarkerInList("way/3008");
            Assert.Equal("Rokin", list.SelectedItems[0].Text);

            // A name part narrows the search; one that no street has finds none.
            Control<TextBox>(streets, "txbStreet").Text = "straat";
            Call(streets, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(4, list.Items.Count);
            Control<TextBox>(streets, "txbStreet").Text = "Champs";
            Call(streets, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Empty(list.Items);
            Assert.Empty(MainForm.ovlOsmWays.Routes);
        }

        [Fact]
        public void FeaturesOfTheViewAreExploredByTag()
        {
            Call(form, "exploreOsmData_Click", null, EventArgs.Empty);
            Overpass ovp = OpenForm<Overpass>();
            Control<ComboBox>(ovp, "cmbKey").Text = "tourism";
            Call(ovp, "btnSearch_Click", null, EventArgs.Empty);

            ListView list = Control<ListView>(ovp, "lvwFeatures");
            Assert.Equal(6, list.Items.Count);
            // Nodes are markers; the palace outline is a closed way, so a surface with its marker.
            Assert.Equal(5, MainForm.ovlOsmNodes.Markers.Count);
            GeoSurface palace = Assert.IsType<GeoSurface>(Assert.Single(MainForm.ovlOsmWays.Polygons));
            Assert.Equal("way/3020", palace.OsmId);
            Assert.Equal(6, MainForm.OsmMarkerList.Count);

            Select(list, "Madame Tussauds Amsterdam");
            Assert.Contains("tourism=museum", Control<TextBox>(ovp, "txbTags").Text);
            ovp.SelectMarkerInList("way/3020");
            Assert.Equal("Koninklijk Paleis", list.SelectedItems[0].Text);

            // A value narrows the tag: only the museums.
            Control<TextBox>(ovp, "txbValue").Text = "museum";
            Call(ovp, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(2, list.Items.Count);
        }

        [Fact]
        public void OsmObjectFoundByIdIsDrawnAndCentred()
        {
            Call(form, "gotoOsmObject_Click", null, EventArgs.Empty);
            OsmIds ids = OpenForm<OsmIds>();
            form.MainMapControl.Position = new PointLatLng(48.8566, 2.3522);
            Control<ComboBox>(ids, "cmbType").SelectedItem = "relation";
            Control<TextBox>(ids, "txbId").Text = "4001";
            Call(ids, "btnFind_Click", null, EventArgs.Empty);

            Assert.Equal("Dam", Control<ListView>(ids, "lvwFound").SelectedItems[0].Text);
            Assert.Equal(3, MainForm.ovlOsmRelations.Routes.Count);
            Assert.Equal(52.3730, form.MainMapControl.Position.Lat, 3);
            Assert.Contains("type=multipolygon", Control<TextBox>(ids, "txbTags").Text);

            // An id that is not a number, and one that is not there, are told and find nothing.
            List<string> messages = new List<string>();
            ids.showMessage = (m, t) => messages.Add(m);
            Control<TextBox>(ids, "txbId").Text = "Dam";
            Call(ids, "btnFind_Click", null, EventArgs.Empty);
            Control<TextBox>(ids, "txbId").Text = "99";
            Call(ids, "btnFind_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "An OSM id is a whole number above 0", "No relation with id 99 found" }, messages);
            Assert.Single(Control<ListView>(ids, "lvwFound").Items);
        }

        [Fact]
        public void RelationWaysAreGluedIntoOneArea()
        {
            Call(form, "gotoOsmObject_Click", null, EventArgs.Empty);
            OsmIds ids = OpenForm<OsmIds>();
            Control<ComboBox>(ids, "cmbType").SelectedItem = "relation";
            Control<TextBox>(ids, "txbId").Text = "4001";
            Call(ids, "btnFind_Click", null, EventArgs.Empty);

            int before = MainForm.MapObjectList.Count;
            Call(form, "saveRelationsAsTrackOrPolygons_Click", null, EventArgs.Empty);
            glueRelationWays glue = OpenForm<glueRelationWays>();
            Call(glue, "btnGlue_Click", null, EventArgs.Empty);

            // Three ways, the middle one the wrong way round, make one closed ring of five corners.
            MapObject dam = MainForm.MapObjectList.Single(m => m.Description == "OSM relation/4001");
            Assert.Equal(before + 1, MainForm.MapObjectList.Count);
            Assert.Equal("area", dam.Type);
            Assert.Equal(5, dam.Points.Count);
            Assert.Empty(MainForm.TrackList);
            Assert.Contains(MainForm.ovlMapObjects.Polygons, p => p.Name == "Dam");
        }

        [Fact]
        public void GlueTurnsLinesRoundAndLeavesAGapOpen()
        {
            PointLatLng a = new PointLatLng(1, 1), b = new PointLatLng(1, 2), c = new PointLatLng(2, 2), d = new PointLatLng(5, 5), e = new PointLatLng(6, 6);
            List<List<PointLatLng>> chains = glueRelationWays.Glue(new List<List<PointLatLng>>
            {
                new List<PointLatLng> { b, c }, new List<PointLatLng> { b, a }, new List<PointLatLng> { d, e }, new List<PointLatLng> { c, a }
            });
            Assert.Equal(2, chains.Count);
            Assert.Equal(new[] { a, b, c, a }, chains[0]);
            Assert.Equal(new[] { d, e }, chains[1]);
        }
    }
}
