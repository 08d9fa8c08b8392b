/*
 * Tests the database layer against a fresh SQLite store: favourites imported from GPX, filtered by
 * category, moved and deleted; entry-date repair; bookmarks; and map objects stored, drawn,
 * edited, exported and deleted. xUnit makes a new instance for each test. The constructor
 * therefore gives each test its own temp folder, repoints Program.Velmelix_databaseFile and
 * creates both databases again. Results are read from MainForm's static overlays and lists, and
 * through Scalar, which runs raw SQL on db_manage.cnLookup.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// One folder per instance, so no test sees rows another test wrote.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "velmelix-db-" + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            Directory.CreateDirectory(folder);
            Program.Velmelix_databaseFile = Path.Combine(folder, "velmelix.db");
            // The two calls MainForm's constructor makes.
            db_manage.dbCreate(db_manage.VelmelixDbFile);
            mapObjectsManage.dbCreate(mapObjectsManage.MapObjectsDbFile);
            // The tooltip settings are the main window's; a window whose constructor never ran holds them.
            MainForm.self = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // Stops the finalizer from running on an object whose fields were never set up.
            GC.SuppressFinalize(MainForm.self);
            MainForm.self.showFavTipCategory = true;
            MainForm.self.showFavTipAddress = false;
            MainForm.self.showFavTipElevation = true;
        }

        /// <summary>
        /// Runs a private instance method by name. GetMethod gives null for an unknown name, which
        /// ends in a NullReferenceException. Exceptions thrown inside the method arrive wrapped in
        /// a TargetInvocationException.
        /// </summary>
        static void Call(object p_target, string p_method, params object[] p_args)
        {
            p_target.GetType().GetMethod(p_method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_target, p_args);
        }

        /// <summary>
        /// Opens the shared connection for one command and closes it again, returning the first
        /// column of the first row. Convert.ToString turns a null or DBNull result into "". The
        /// tests also use it for UPDATE, INSERT and DELETE, ignoring the result.
        /// </summary>
        static string Scalar(string p_sql)
        {
            SQLiteCommand cmd = new SQLiteCommand(p_sql, db_manage.cnLookup);
            db_manage.cnLookup.Open();
            string result = Convert.ToString(cmd.ExecuteScalar());
            db_manage.cnLookup.Close();
            return result;
        }

        [Fact]
        public void ImportedFavouriteIsShownByCategoryMovedAndDeleted()
        {
            string gpx = Path.Combine(folder, "favs.gpx");
            // One waypoint with elevation, type, address and link; the type becomes the category.
            File.WriteAllText(gpx, "<gpx><wpt lat=\"52.1\" lon=\"4.3\"><ele>12</ele><name>Mill</name><type>Sights</type>"
                + "<address>Dyke 1</address><link>http://mill.example</link></wpt></gpx>");
            using (importFavourites import = new importFavourites(gpx))
            {
                Call(import, "BtnImportClick", null, EventArgs.Empty);
            }

            // The import ends with readFavourites(1, 0, -1): the new category is shown.
            Favourite fav = Assert.IsType<Favourite>(Assert.Single(MainForm.ovlFavourites.Markers));
            int id = Convert.ToInt32(fav.Tag);
            Assert.Equal(new PointLatLng(52.1, 4.3), fav.Position);
            Assert.Equal("Mill", db_manage.getFavName(id.ToString()));
            Assert.Equal("http://mill.example", db_manage.lookupFieldFromId("favourites", "fa_id", "int", id, "fa_link"));
            // With showFavTipCategory on, the tooltip starts with the category and then the name.
            Assert.StartsWith("Sights\nMill\n", fav.ToolTipText);
            Assert.Contains("\nElevation 12 m\n", fav.ToolTipText);
            // showFavTipAddress is off, so the address is stored but left out of the tooltip.
            Assert.DoesNotContain("Dyke 1", fav.ToolTipText);
            MainForm.addToWeatherReport(id);
            // addToWeatherReport marks the favourite by setting fa_weather to 1.
            Assert.Equal("1", Scalar("SELECT fa_weather FROM favourites WHERE fa_id = " + id));

            // A hidden category takes its favourites off the filtered view only.
            Scalar("UPDATE categories SET ca_show = 0;");
            db_manage.readFavourites(1, 0, -1);
            Assert.Empty(MainForm.ovlFavourites.Markers);
            db_manage.readFavourites(2, 0, -1);
            Assert.Single(MainForm.ovlFavourites.Markers);

            db_manage.moveFavPosition(id, new PointLatLng(52.2, 4.4));
            db_manage.readFavourites(2, 0, -1);
            Assert.Equal(new PointLatLng(52.2, 4.4), MainForm.ovlFavourites.Markers[0].Position);

            db_manage.deleteFavourite(id, true);
            db_manage.readFavourites(2, 0, -1);
            Assert.Empty(MainForm.ovlFavourites.Markers);
            // Deleting the favourite also removes its category links.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM x_ca_fa;"));
        }

        [Fact]
        public void MaintenancePadsTheEntryDatesOfTheProgramsDatabase()
        {
            // One entry date lacks zero padding and one has only a year. The correction pads month
            // and day, and fills a missing month and day with 01.
            Scalar("INSERT INTO favourites (fa_name, fa_entry_date_string) VALUES ('a', '2019-3-5'), ('b', '2019');");
            favouritesMaintenance.correctEntryDates();
            Assert.Equal("2019-03-05", Scalar("SELECT fa_entry_date_string FROM favourites WHERE fa_name = 'a';"));
            Assert.Equal("2019-01-01", Scalar("SELECT fa_entry_date_string FROM favourites WHERE fa_name = 'b';"));
        }

        [Fact]
        public void BookmarkIsAddedAndReadBack()
        {
            db_manage.AddBookmark("Harbour", 51.9, 4.1);
            db_manage.readBookmarks();
            Bookmark b = Assert.Single(MainForm.BookmarkList);
            Assert.Equal("Harbour", b.Name);
            Assert.Equal(new PointLatLng(51.9, 4.1), b.Position);
        }

        [Fact]
        public void MapObjectIsStoredDrawnEditedExportedAndDeleted()
        {
            List<PointLatLng> square = new List<PointLatLng> { new PointLatLng(0, 0), new PointLatLng(1, 0), new PointLatLng(1, 1), new PointLatLng(0, 1) };
            MapObject park = new MapObject { Type = "area", Name = "Park_north", Description = "d", Points = square, LineColor = "#ff0000",
                LineWidth = 2, FillColor = "#20ff0000", CenterPosition = new PointLatLng(0.5, 0.5), ShowNameLabel = true, Active = true };
            // addObject returns the new row id; it is stored on the object so the read-back can be
            // matched.
            park.Id = mapObjectsManage.addObject(park);
            MapObject hidden = new MapObject { Type = "line", Name = "Old", Description = "", Points = square, LineColor = "#0000ff", FillColor = "", Active = false };
            hidden.Id = mapObjectsManage.addObject(hidden);

            // Every object is listed; only the active one is drawn, with its name label.
            mapObjectsManage.LoadMapObjects(false);
            // The inactive object is listed too; it only stays off the map.
            Assert.Equal(2, MainForm.MapObjectList.Count);
            MapObject read = MainForm.MapObjectList.Find(mo => mo.Id == park.Id);
            // A freshly read object equals the one stored on every field MapObjectHasChanged
            // compares.
            Assert.False(mapObjectsManage.MapObjectHasChanged(park, read));
            // An area is drawn as one polygon tagged with its id, and its name label as one
            // marker.
            Assert.Equal(park.Id, Convert.ToInt32(Assert.Single(MainForm.ovlMapObjects.Polygons).Tag));
            Assert.Single(MainForm.ovlMapObjects.Markers);
            Assert.Empty(MainForm.ovlMapObjects.Routes);

            read.Type = "line";
            read.ShowNameLabel = false;
            Assert.True(mapObjectsManage.MapObjectHasChanged(read, park));
            // editObject reports one changed row. RefreshMapObject then redraws the object at its
            // list index: the line becomes a route named after the object, and the polygon and
            // label go.
            Assert.Equal(1, mapObjectsManage.editObject(read));
            mapObjectsManage.RefreshMapObject(false, read, MainForm.MapObjectList.IndexOf(read));
            Assert.Empty(MainForm.ovlMapObjects.Polygons);
            Assert.Empty(MainForm.ovlMapObjects.Markers);
            Assert.Equal("Park_north", Assert.Single(MainForm.ovlMapObjects.Routes).Name);
            mapObjectsManage.MoveLabelPosition(park.Id, new PointLatLng(0.2, 0.3));
            Assert.Equal(new PointLatLng(0.2, 0.3), mapObjectsManage.GetMapObject(park.Id, true).LabelPosition);

            // The export window lists the objects and writes them as read back from the store.
            string mobc = Path.Combine(folder, "out.mobc");
            using (ExportMapObjects export = new ExportMapObjects())
            {
                ((TextBox)typeof(ExportMapObjects).GetField("txbFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(export)).Text = mobc;
                Call(export, "BtnOkClick", null, EventArgs.Empty);
            }
            // Splitting on "<mapline " gives one piece more than there are matches, so 2 means
            // both objects were written, the inactive one included.
            Assert.Equal(2, File.ReadAllText(mobc).Split(new[] { "<mapline " }, StringSplitOptions.None).Length - 1);

            mapObjectsManage.deleteObject(park.Id);
            // After the delete and a full reload only the inactive object is left, and nothing is
            // drawn.
            mapObjectsManage.LoadMapObjects();
            Assert.Equal(hidden.Id, Assert.Single(MainForm.MapObjectList).Id);
            Assert.Empty(MainForm.ovlMapObjects.Routes);
        }
    }
}
