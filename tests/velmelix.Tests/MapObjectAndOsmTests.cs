/*
 * Drives MainForm's map-object, OpenStreetMap and search features by calling their private
 * handlers by name through Call. It then reads the results back from named controls, from
 * MainForm's static lists and from its map overlays. Each test gets a window centred on the Dam at
 * zoom 14. Dispose clears the shared static lists and overlays and closes every other open form,
 * because that state would otherwise carry over into the next test. Modal windows are answered
 * through WithModal, which runs an action and hands each window with the given title to an answer
 * callback.
 */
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
        /// <summary>
        /// The Dam is the centre of the starting view and the first point of several objects, so
        /// centring on an object's first point can be checked against it.
        /// </summary>
        static readonly PointLatLng dam = new PointLatLng(52.3731, 4.8926);
        readonly MainForm form;

        /// <summary>
        /// Services are started before the window opens. DoEvents then pumps the queued window
        /// messages, so the new position and zoom are handled before a test reads the map.
        /// </summary>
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
            // Shared static data is cleared first. ToList copies OpenForms before any window
            // closes, because closing a form removes it from that collection while it is being
            // enumerated. The main window closes last.
            OsmData.Clear();
            MainForm.TrackList.Clear();
            MainForm.ovlGooglePlaces.Markers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close();
            form.Close();
        }

        /// <summary>
        /// Find searches nested containers too. If no control has the name, [0] throws, and a
        /// control of another type makes the cast throw, so a renamed control fails the test right
        /// here.
        /// </summary>
        static T Control<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        static T OpenForm<T>() where T : Form
        {
            // Single throws when no window or more than one window of that type is open, so every
            // use also checks that exactly one was opened.
            return Application.OpenForms.OfType<T>().Single();
        }

        static void Select(ListView p_list, string p_text)
        {
            // First throws if no row has that text. Setting Selected raises the list's selection
            // events, and DoEvents lets the handlers they queue run before the asserts.
            p_list.Items.Cast<ListViewItem>().First(i => i.Text == p_text).Selected = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Every object gets the same fixed style and a centre at its first point, so p_points must
        /// not be empty. After adding, LoadMapObjects reloads MainForm.MapObjectList and the
        /// overlays, which is where the later asserts look for the object and its Id.
        /// </summary>
        static MapObject AddMapObject(string p_type, string p_name, params PointLatLng[] p_points)
        {
            MapObject mo = new MapObject { Type = p_type, Name = p_name, Description = "test " + p_type, LineColor = "#FF0000", LineWidth = 3,
                LineStyle = MapObject.lineStyles.Dash, FillColor = "#400000FF", FillStyle = MapObject.fillStyles.Hatch45deg, Active = true };
            mo.Points.AddRange(p_points);
            mo.CenterPosition = p_points[0];
            mapObjectsManage.addObject(mo);
            mapObjectsManage.LoadMapObjects(false);
            return mo;
        }

        // Answers a modal window once: a timer tick may come again while the answer itself waits in a dialog.
        static Action<Form> Once(Action<Form> p_answer)
        {
            // Each call makes its own done flag, captured by the returned lambda, so separate Once
            // answers don't share state.
            bool done = false;
            return f => { if (!done) { done = true; p_answer(f); } };
        }

        static Track AddTrack(string p_name, params PointLatLng[] p_points)
        {
            // Points are numbered by their position. Each point's trackIndex is the list's count
            // before the add, the same value given to track.Index, so the first track added gets 0
            // and the second gets 1.
            Track track = new Track(p_points.Select((p, i) => new TrackPoint(p, MakeGraphic.trackpoint("normal")) { sequenceNr = i, trackIndex = MainForm.TrackList.Count }).ToList(), p_name);
            track.Index = MainForm.TrackList.Count;
            MainForm.TrackList.Add(track);
            return track;
        }

        [Fact]
        public void MapObjectsExportedAreImportedAgainFromTheCommandLine()
        {
            AddMapObject("line", "Canal walk", dam, new PointLatLng(52.3740, 4.8900), new PointLatLng(52.3750, 4.8880));
            AddMapObject("area", "Square", dam, new PointLatLng(52.3735, 4.8930), new PointLatLng(52.3728, 4.8935));
            // The export goes into the folder of the data file, next to the database.
            string file = Path.Combine(Path.GetDirectoryName(Program.Velmelix_databaseFile), "export.mobc");
            for (int i = 0; i < 2; i++)
            {
                // The second time the file is there, and a new name is chosen.
                int asked = 0;
                // The answer fills in the file name and presses OK. Pressing OK is wrapped in a
                // second WithModal, which chooses a new name if a "File exists" window comes up
                // and counts how often it does.
                WithModal("Export map objects", Once(f =>
                {
                    Control<TextBox>(f, "txbFile").Text = file;
                    asked = WithModal("File exists", g => Call(g, "btnNewName_Click", null, EventArgs.Empty), () => Call(f, "BtnOkClick", null, EventArgs.Empty));
                }), () => Call(form, "exportMapObjectsToolStripMenuItem_Click", null, EventArgs.Empty));
                // asked must be 0 on the first pass, when no file exists yet, and 1 on the second.
                Assert.Equal(i, asked);
            }
            // The new name puts "(1)" before the extension: export.mobc becomes export(1).mobc.
            string second = Path.Combine(Path.GetDirectoryName(file), "export(1).mobc");
            Assert.True(File.Exists(second));
            // Both exports hold the same two objects, so their texts must match byte for byte.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(second));
            // The root attributes are compared in order, as name="value" strings.
            Assert.Equal(new[] { "version=\"1.1\"", "encoding=\"utf-8\"", "creator=\"" + Program.ProductName + "\"" },
                System.Xml.Linq.XDocument.Load(file).Root.Attributes().Select(a => a.ToString()));

            // A new window on a fresh data folder, started with the file, imports both objects.
            form.Close();
            MainForm next = null;
            // Open(second) passes the file to the new window at start, and that brings up the
            // import window. It is confirmed once, and imports holds the number of times it
            // appeared.
            int imports = WithModal("Import map objects", Once(f => Call(f, "btnOk_Click", null, EventArgs.Empty)), () => next = Open(second));
            try
            {
                Assert.Equal(1, imports);
                // The import keeps the order the objects were exported in.
                Assert.Equal(new[] { "Canal walk", "Square" }, MainForm.MapObjectList.Select(m => m.Name));
                MapObject square = MainForm.MapObjectList[1];
                Assert.Equal("area", square.Type);
                Assert.Equal(MapObject.fillStyles.Hatch45deg, square.FillStyle);
                Assert.Equal("#400000FF", square.FillColor);
                // The point comes back exactly, with no rounding on the way through the file.
                Assert.Equal(new PointLatLng(52.3735, 4.8930), square.Points[1]);
                Assert.True(square.Active);
                // The line becomes one route and the area becomes one polygon on the map-object
                // overlay.
                Assert.Single(MainForm.ovlMapObjects.Routes);
                Assert.Single(MainForm.ovlMapObjects.Polygons);

                // A file that is no map objects file, and one that is not XML, are told and import nothing.
                string gpx = Path.Combine(Path.GetDirectoryName(file), "other.mobc");
                // This file is well-formed XML but has a gpx root. The broken file below is cut
                // off inside its root, so it cannot be parsed at all.
                File.WriteAllText(gpx, "<gpx><wpt lat=\"1\" lon=\"2\"/></gpx>");
                string broken = Path.Combine(Path.GetDirectoryName(file), "broken.mobc");
                File.WriteAllText(broken, "<mobc><maplines>");
                List<string> told = new List<string>();
                foreach (string bad in new[] { gpx, broken })
                    WithModal("Map objects file", f => { told.Add(f.Controls[0].Controls.OfType<Label>().First().Text); f.Close(); }, () => next.ImportMapObjectFile(bad));
                Assert.StartsWith("No map objects in ", told[0]);
                Assert.StartsWith("Cannot read ", told[1]);
                // Neither failed import adds anything to the two objects already loaded.
                Assert.Equal(2, MainForm.MapObjectList.Count);
            }
            finally
            {
                // next is still null if Open threw before it returned.
                next?.Close();
            }
        }

        [Fact]
        public void MapObjectIsHiddenShownAgainAndGoneTo()
        {
            MapObject mo = AddMapObject("area", "Hide me", new PointLatLng(52.0, 4.0), new PointLatLng(52.0, 4.1), new PointLatLng(52.1, 4.1));
            // The object's index in MapObjectList is also used as its row in the checked list box.
            int index = MainForm.MapObjectList.FindIndex(m => m.Name == "Hide me");
            int id = MainForm.MapObjectList[index].Id;
            Call(form, "ShowHideMapObjectsToolStripMenuItem_Click", null, EventArgs.Empty);
            ShowHideMapObjects show = OpenForm<ShowHideMapObjects>();
            CheckedListBox list = Control<CheckedListBox>(show, "clbObjects");
            Assert.True(list.GetItemChecked(index));

            // Unchecking a row takes the polygon off the map and stores Active = false, which
            // GetMapObject then reads back by id.
            list.SetItemChecked(index, false);
            Assert.DoesNotContain(MainForm.ovlMapObjects.Polygons, p => p.Name == "Hide me");
            Assert.False(mapObjectsManage.GetMapObject(id, true).Active);

            list.SetItemChecked(index, true);
            Assert.Contains(MainForm.ovlMapObjects.Polygons, p => p.Name == "Hide me");
            Assert.True(mapObjectsManage.GetMapObject(id, true).Active);

            // A double click centres the map on the object's first point, the CenterPosition set
            // in AddMapObject.
            list.SelectedIndex = index;
            Call(show, "clbObjects_DoubleClick", null, EventArgs.Empty);
            Assert.Equal(new PointLatLng(52.0, 4.0), form.MainMapControl.Position);
        }

        [Fact]
        public void EditWindowShowsTheObjectOfItsRowPastAHiddenOneKeepsEditsWhenClosedAndDeletesItFromTheMap()
        {
            MapObject hidden = AddMapObject("line", "Hidden", new PointLatLng(52.0, 4.0), new PointLatLng(52.1, 4.1));
            // The reloaded list holds only this object, so Single gives its stored Id, and
            // editObject then saves the inactive state under that Id.
            hidden.Id = MainForm.MapObjectList.Single().Id;
            hidden.Active = false;
            mapObjectsManage.editObject(hidden);
            AddMapObject("area", "Shown", new PointLatLng(52.0, 4.0), new PointLatLng(52.0, 4.1), new PointLatLng(52.1, 4.1));
            // Only the active object should open in the edit window, so its name must be "Shown"
            // and not "Hidden".
            Call(form, "editMapObjectToolStripMenuItem_Click", null, EventArgs.Empty);
            Application.DoEvents();
            editMapObject edit = OpenForm<editMapObject>();
            Assert.Equal("Shown", Control<TextBox>(edit, "txbName").Text);

            Control<TextBox>(edit, "txbName").Text = "Renamed";
            // Closing the window keeps the typed name, and LoadMapObjects reads the objects back
            // from the store to prove it.
            edit.Close();
            mapObjectsManage.LoadMapObjects();
            Assert.Equal(new[] { "Hidden", "Renamed" }, MainForm.MapObjectList.Select(mo => mo.Name));

            // Deleted in the window, it leaves the map as well as the list.
            int id = MainForm.MapObjectList[1].Id;
            // A polygon's Tag holds the id of its map object.
            Assert.Contains(MainForm.ovlMapObjects.Polygons, p => Convert.ToInt32(p.Tag) == id);
            Call(form, "editMapObjectToolStripMenuItem_Click", null, EventArgs.Empty);
            Application.DoEvents();
            edit = OpenForm<editMapObject>();
            // The delete is confirmed by answering the untitled question with Yes.
            WithModal("", f => f.DialogResult = DialogResult.Yes, () => Call(edit, "btnDelete_Click", null, EventArgs.Empty));
            Assert.DoesNotContain(MainForm.ovlMapObjects.Polygons, p => Convert.ToInt32(p.Tag) == id);
            Assert.Equal(new[] { "Hidden" }, MainForm.MapObjectList.Select(mo => mo.Name));
            edit.Close();
        }

        [Fact]
        public void TracksBecomeMapObjectsAndTooShortAreasAreLeftOut()
        {
            // Tour has four points and Stub only two, so Stub cannot form an area.
            AddTrack("Tour", dam, new PointLatLng(52.3740, 4.8900), new PointLatLng(52.3750, 4.8950), new PointLatLng(52.3720, 4.8960));
            AddTrack("Stub", dam, new PointLatLng(52.3740, 4.8900));
            int before = MainForm.MapObjectList.Count;
            WithModal("Add map objects from tracks", Once(f =>
            {
                // The area option is chosen before OK, so the tracks become areas rather than
                // lines.
                Control<RadioButton>(f, "rbnArea").Checked = true;
                Call(f, "btnOk_Click", null, EventArgs.Empty);
            }), () => Call(form, "addNewObjectToolStripMenuItem_Click", null, EventArgs.Empty));

            // Two points make no area: only the tour is added, and drawn.
            Assert.Equal(before + 1, MainForm.MapObjectList.Count);
            MapObject tour = MainForm.MapObjectList.Single(m => m.Name == "Tour");
            Assert.Equal("area", tour.Type);
            // The area keeps the track's four points and adds no closing point.
            Assert.Equal(4, tour.Points.Count);
            Assert.Contains(MainForm.ovlMapObjects.Polygons, p => p.Name == "Tour");
        }

        [Fact]
        public void PoisNearTheMapCentreAreShownWithTheirIcons()
        {
            ((ComboBox)Field(form, "cmbSearch")).Text = "museum";
            // The search term is read from cmbSearch and the search is made around the map centre.
            Call(form, "BtnSearchPoisClick", null, EventArgs.Empty);
            SearchGooglePois pois = OpenForm<SearchGooglePois>();

            // Nearest first, each a favourite marker with its 24-pixel place icon.
            Favourite[] found = MainForm.ovlGooglePlaces.Markers.Cast<Favourite>().ToArray();
            // The places come in order of distance from the centre, nearest first.
            Assert.Equal(new[] { "Madame Tussauds Amsterdam", "Museum Ons' Lieve Heer op Solder" }, found.Select(f => f.Name));
            Assert.StartsWith("Rokin, 1012 Amsterdam", found[0].Address);
            Assert.Equal(new System.Drawing.Size(24, 24), found[0].Size);
            Select(Control<ListView>(pois, "lvwPois"), "Museum Ons' Lieve Heer op Solder");
            // Selecting a row centres the map on that row's marker.
            Assert.Equal(found[1].Position, form.MainMapControl.Position);

            // Far from the extract nothing is near: that is told and the old markers go.
            List<string> messages = new List<string>();
            // showMessage is replaced so the message is recorded instead of shown in a box that
            // would wait.
            pois.showMessage = (m, t) => messages.Add(m);
            // Paris lies far outside the data around the Dam, so nothing is near it.
            form.MainMapControl.Position = new PointLatLng(48.8566, 2.3522);
            Call(pois, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "No places found near the map centre" }, messages);
            Assert.Empty(MainForm.ovlGooglePlaces.Markers);

            // A second press replaces the window instead of opening one beside it.
            Call(form, "BtnSearchPoisClick", null, EventArgs.Empty);
            // Single shows that only one search window is open, and NotSame shows it is a new one.
            Assert.NotSame(pois, OpenForm<SearchGooglePois>());
        }

        [Fact]
        public void SearchWithSeveralResultsListsThemAndTheChosenOneIsShown()
        {
            // The search itself is the MapQuest geocoding stand-in's; a failed lookup's message box is closed, not waited for.
            ((ComboBox)Field(form, "cmbSearch")).Text = "Li";
            // 0 means no message box titled with the product name came up during the search.
            Assert.Equal(0, WithModal(Program.ProductName, f => f.Close(), () => Call(form, "BtnSearchLocationClick", null, EventArgs.Empty)));
            selectSearchResult results = OpenForm<selectSearchResult>();
            ListView list = Control<ListView>(results, "lvwResults");
            Assert.Equal("Li", results.Text);
            // The term "Li" gives three places, listed in the result window, which takes the term
            // as its title.
            Assert.Equal(3, list.Items.Count);

            Select(list, list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("Lille")).Text);
            // The chosen place is checked to four decimals, and the map zooms in to at least level
            // 10.
            Assert.Equal(50.6292, form.MainMapControl.Position.Lat, 4);
            Assert.Equal(3.0573, form.MainMapControl.Position.Lng, 4);
            Assert.True(form.MainMapControl.Zoom >= 10);
        }

        [Fact]
        public void DeviceLocationComesFromTheIpAndNearZeroZeroIsRefused()
        {
            try
            {
                // VELMELIX_IP_LOCATION supplies the location for the IP lookup, given as lat,lng.
                Environment.SetEnvironmentVariable("VELMELIX_IP_LOCATION", "50.8467,4.3525");
                Call(form, "btnDeviceLocation_Click", null, EventArgs.Empty);
                Assert.Equal(new PointLatLng(50.8467, 4.3525), form.MainMapControl.Position);
                // getGeoInfo("city") gives the city name that belongs to the location found for
                // the IP.
                Assert.Equal("Brussels", LocateIP.getGeoInfo("city"));

                // 0.5,-0.2 lies close to 0,0 and is refused, so the map stays where the previous
                // lookup put it.
                Environment.SetEnvironmentVariable("VELMELIX_IP_LOCATION", "0.5,-0.2");
                Call(form, "btnDeviceLocation_Click", null, EventArgs.Empty);
                Assert.Equal(new PointLatLng(50.8467, 4.3525), form.MainMapControl.Position);
            }
            finally
            {
                // The variable is cleared so that later tests do their IP lookups without it.
                Environment.SetEnvironmentVariable("VELMELIX_IP_LOCATION", null);
            }
        }

        [Fact]
        public void StreetsOfTheViewAreFoundDrawnAndOneIsLocated()
        {
            Call(form, "searchStreetsToolStripMenuItem_Click", null, EventArgs.Empty);
            OsmStreets streets = OpenForm<OsmStreets>();
            // With no name typed, the search finds every street in the current view.
            Call(streets, "btnSearch_Click", null, EventArgs.Empty);

            ListView list = Control<ListView>(streets, "lvwStreets");
            string[] names = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            // The rows are in alphabetical order.
            Assert.Equal(new[] { "Damrak", "Damstraat", "Kalverstraat", "Nieuwendijk", "Raadhuisstraat", "Rokin", "Warmoesstraat" }, names);
            // Rokin is two ways, one row, both drawn.
            Assert.Equal(2, MainForm.ovlOsmWays.Routes.Cast<GeoLine>().Count(l => l.Name == "Rokin"));
            // Seven rows give eight routes, because the Rokin row draws both of its ways.
            Assert.Equal(8, MainForm.ovlOsmWays.Routes.Count);

            // The zoom is set to 12 first, so the jump to 17 on selection can be seen.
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
            // "straat" matches four of the seven names: Damstraat, Kalverstraat, Raadhuisstraat
            // and Warmoesstraat.
            Call(streets, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(4, list.Items.Count);
            Control<TextBox>(streets, "txbStreet").Text = "Champs";
            Call(streets, "btnSearch_Click", null, EventArgs.Empty);
            // A search that finds nothing also clears the streets drawn before.
            Assert.Empty(list.Items);
            Assert.Empty(MainForm.ovlOsmWays.Routes);
        }

        [Fact]
        public void FeaturesOfTheViewAreExploredByTag()
        {
            Call(form, "exploreOsmData_Click", null, EventArgs.Empty);
            Overpass ovp = OpenForm<Overpass>();
            // The key is typed with no value, so every feature that has a tourism tag is found.
            Control<ComboBox>(ovp, "cmbKey").Text = "tourism";
            Call(ovp, "btnSearch_Click", null, EventArgs.Empty);

            ListView list = Control<ListView>(ovp, "lvwFeatures");
            // Six features are found: five nodes and one closed way. OsmMarkerList also counts 6,
            // because the way gets a marker of its own.
            Assert.Equal(6, list.Items.Count);
            // Nodes are markers; the palace outline is a closed way, so a surface with its marker.
            Assert.Equal(5, MainForm.ovlOsmNodes.Markers.Count);
            GeoSurface palace = Assert.IsType<GeoSurface>(Assert.Single(MainForm.ovlOsmWays.Polygons));
            Assert.Equal("way/3020", palace.OsmId);
            Assert.Equal(6, MainForm.OsmMarkerList.Count);

            Select(list, "Madame Tussauds Amsterdam");
            Assert.Contains("tourism=museum", Control<TextBox>(ovp, "txbTags").Text);
            // A click inside the palace, away from its marker, selects it.
            form.MainMapControl.Position = new PointLatLng(52.37315, 4.89143);
            form.MainMapControl.Zoom = 18;
            // A point inside the palace is turned into screen pixels at zoom 18, so the click
            // lands on the surface and not on its marker.
            GPoint at = form.MainMapControl.FromLatLngToLocal(new PointLatLng(52.37320, 4.89115));
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, (int)at.X, (int)at.Y, 0);
            // Move, down and up are replayed through the map control's protected mouse handlers,
            // in the order a real click sends them.
            foreach (string e in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" }) Call(form.MainMapControl, e, click);
            Assert.Equal("Koninklijk Paleis", list.SelectedItems[0].Text);

            // A value narrows the tag: only the museums.
            Control<TextBox>(ovp, "txbValue").Text = "museum";
            Call(ovp, "btnSearch_Click", null, EventArgs.Empty);
            // Adding the value "museum" narrows the six features to two.
            Assert.Equal(2, list.Items.Count);
        }

        [Fact]
        public void OsmObjectFoundByIdIsDrawnAndCentred()
        {
            Call(form, "gotoOsmObject_Click", null, EventArgs.Empty);
            OsmIds ids = OpenForm<OsmIds>();
            // The view is moved to Paris first, so the later centring on the Dam can be seen.
            form.MainMapControl.Position = new PointLatLng(48.8566, 2.3522);
            Control<ComboBox>(ids, "cmbType").SelectedItem = "relation";
            Control<TextBox>(ids, "txbId").Text = "4001";
            Call(ids, "btnFind_Click", null, EventArgs.Empty);

            Assert.Equal("Dam", Control<ListView>(ids, "lvwFound").SelectedItems[0].Text);
            // Relation 4001 has three ways, and each is drawn as its own route.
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
            // Failed lookups leave the earlier result in the list.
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
            // The handler opens the glue window for the relation now loaded. Gluing its ways
            // should add a map object, not a track.
            Call(form, "saveRelationsAsTrackOrPolygons_Click", null, EventArgs.Empty);
            glueRelationWays glue = OpenForm<glueRelationWays>();
            Call(glue, "btnGlue_Click", null, EventArgs.Empty);

            // Three ways, the middle one the wrong way round, make one closed ring of five corners.
            MapObject dam = MainForm.MapObjectList.Single(m => m.Description == "OSM relation/4001");
            Assert.Equal(before + 1, MainForm.MapObjectList.Count);
            Assert.Equal("area", dam.Type);
            Assert.Equal(5, dam.Points.Count);
            // The glued result is stored only as a map object, so TrackList stays empty.
            Assert.Empty(MainForm.TrackList);
            Assert.Contains(MainForm.ovlMapObjects.Polygons, p => p.Name == "Dam");
        }

        [Fact]
        public void GlueTurnsLinesRoundAndLeavesAGapOpen()
        {
            // Expected: {b,c} and {b,a} meet at b, so {b,a} is turned round and put in front,
            // giving a,b,c. {c,a} carries on from c and closes the ring at a. {d,e} touches
            // neither end and stays a chain of its own.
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
