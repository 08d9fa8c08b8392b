/*
 * Drives the main window's weather, elevation, QR code, picture, bookmark and About features by
 * calling its handler methods by name through TestWindow.Call. Any dialog is handled by
 * TestWindow.WithModal, which gets the dialog title, a callback that works the dialog, and an
 * action that opens it. Tests that use weather, elevation or bookmarks start TestWindow's services
 * before opening the window. Tracks, route markers and the routing key are static on MainForm and
 * shared between tests, so the tests that change them put them back in finally blocks.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using WebServices;
using Xunit;

namespace velmelix.Tests
{
    /// <summary>
    /// Weather, elevation, QR code, saved pictures, bookmarks, about and help, through the main
    /// window's menus and keys, against the web-service stand-ins.
    /// </summary>
    public class InfoTests
    {
        /// <summary>
        /// Searches child controls recursively and casts the first match; an unknown name fails on
        /// the empty array, and a wrong type fails on the cast.
        /// </summary>
        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        /// <summary>
        /// Runs the named handler directly with a null sender and empty event args, so no real
        /// mouse click or menu event is needed.
        /// </summary>
        static void Click(Form p_form, string p_handler)
        {
            TestWindow.Call(p_form, p_handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Pumps the message loop so that background work and UI updates can finish on this thread,
        /// checking every 20 ms for up to 20 s; the last assert turns a timeout into a failure.
        /// </summary>
        static void WaitFor(Func<bool> p_done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!p_done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(p_done());
        }

        // The map control keeps its position through the projection, to about 1e-7 degrees.
        static void AssertNear(PointLatLng p_expected, PointLatLng p_actual)
        {
            Assert.Equal(p_expected.Lat, p_actual.Lat, 6);
            Assert.Equal(p_expected.Lng, p_actual.Lng, 6);
        }

        /// <summary>
        /// Opens the shared program connection just for this one statement and closes it
        /// afterwards.
        /// </summary>
        static void Sql(string p_sql)
        {
            SQLiteCommand cmd = new SQLiteCommand(p_sql, db_manage.cnVelmelix);
            db_manage.cnVelmelix.Open();
            cmd.ExecuteNonQuery();
            db_manage.cnVelmelix.Close();
        }

        /// <summary>
        /// Puts a straight-line track of p_count points in place of any existing tracks, with each
        /// point moved by i/(p_count-1) of the way from p_from to p_to and rounded to 6 decimals,
        /// so the first point is p_from and the last is p_to; with 600 points from 50.70 to 50.90
        /// each step is about 0.000334 degrees of latitude. Setting workTrackIndex to 0 makes track
        /// operations act on this track.
        /// </summary>
        static Track LineTrack(PointLatLng p_from, PointLatLng p_to, int p_count)
        {
            MainForm.TrackList.Clear();
            MainForm.ovlTracks.Routes.Clear();
            Track track = new Track(Enumerable.Range(0, p_count).Select(i => new TrackPoint(new PointLatLng(
                Math.Round(p_from.Lat + (p_to.Lat - p_from.Lat) * i / (p_count - 1), 6),
                Math.Round(p_from.Lng + (p_to.Lng - p_from.Lng) * i / (p_count - 1), 6)), ValteLor.MakeGraphic.trackpoint("normal"), i)).ToList(), "line");
            MainForm.TrackList.Add(track);
            MainForm.workTrackIndex = 0;
            return track;
        }

        static void AssertStandInHeights(Track p_track)
        {
            foreach (TrackPoint tp in p_track.TrackPoints)
            {
                // Each point's elevation must match GoogleElevation.Height at its position rounded
                // to 6 decimals, to 3 decimal places.
                Assert.Equal(GoogleElevation.Height(Math.Round(tp.Position.Lat, 6), Math.Round(tp.Position.Lng, 6)), tp.elevation, 3);
            }
        }

        [Fact]
        public void WeatherAtAPointListsStationsNearestFirstAndShowsTheChosenOne()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                // clickPosition is the point the context-menu handlers act on.
                form.clickPosition = new PointLatLng(52.36, 4.90);
                string[] stations = null;
                int shown = TestWindow.WithModal("Weather", f =>
                {
                    ListView list = Find<ListView>(f, "lvwStations");
                    // The second column holds the station name.
                    stations = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    // Choosing the second station, Utrecht, must move the map to that station at
                    // zoom 15.
                    list.Items[1].Selected = true;
                    Click(f, "BtnShowOnMapClick");
                }, () => Click(form, "WeatherToolStripMenuItemClick"));
                Assert.Equal(1, shown);
                // Amsterdam, then the other stations within about 100 km, nearer ones first.
                Assert.Equal(new[] { "Amsterdam", "Utrecht", "Den Haag", "Rotterdam" }, stations);
                AssertNear(new PointLatLng(52.0907, 5.1214), form.MainMapControl.Position);
                Assert.Equal(15, form.MainMapControl.Zoom);

                // Mid-ocean there is no station: a message, no window, and the map stays.
                form.clickPosition = new PointLatLng(30, -40);
                // The map position must stay where the previous step left it.
                Assert.Equal(1, TestWindow.WithModal("No weather information", f => f.Close(), () => Click(form, "WeatherToolStripMenuItemClick")));
                AssertNear(new PointLatLng(52.0907, 5.1214), form.MainMapControl.Position);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void WeatherReportShowsTheFavouritesTickedForIt()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                // A metric unit makes the report give temperatures in °C.
                MainForm.LengthUnit = "metric";
                // The three favourites come back sorted by name in the picker, and none is ticked
                // yet, so the first report attempt only shows a message.
                Sql("INSERT INTO favourites (fa_name, fa_latitude, fa_longitude) VALUES ('Dom tower', 52.0908, 5.1217), ('Mill', 51.44, 5.47), ('Beach', 52.1, 4.26);");
                Assert.Equal(1, TestWindow.WithModal("No weather report", f => f.Close(), () => Click(form, "WeatherReportToolStripMenuItemClick")));

                TestWindow.WithModal("Weather report locations", f =>
                {
                    CheckedListBox list = Find<CheckedListBox>(f, "clbFavourites");
                    Assert.Equal(new object[] { "Beach", "Dom tower", "Mill" }, list.Items.Cast<object>().ToArray());
                    // Ticks Dom tower and Mill and leaves Beach out, so the report must have
                    // exactly those two rows.
                    list.SetItemChecked(1, true);
                    list.SetItemChecked(2, true);
                    Click(f, "BtnOkClick");
                }, () => Click(form, "EditWeatherStationsListToolStripMenuItemClick"));

                string[][] rows = null;
                TestWindow.WithModal("Weather report", f =>
                {
                    // Reads the favourite, the station and the temperature from columns 0, 1 and
                    // 4.
                    rows = Find<ListView>(f, "lvwReport").Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text, i.SubItems[4].Text }).ToArray();
                    f.Close();
                }, () => Click(form, "WeatherReportToolStripMenuItemClick"));
                // Each ticked favourite with the nearest station's observation, in °C while the unit is metric.
                Assert.Equal(2, rows.Length);
                Assert.Equal(new[] { "Dom tower", "Utrecht" }, rows[0].Take(2));
                Assert.Equal(new[] { "Mill", "Eindhoven" }, rows[1].Take(2));
                Assert.EndsWith(" °C", rows[0][2]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ElevationAtAPointIsShownThereAndNorthOfTheSrtmCoverComesFromMapQuest()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                // The height is fetched in the background, so the test waits until lblInfo shows
                // it, rounded to whole metres and formatted by formattedLength.
                form.clickPosition = new PointLatLng(46.5, 8.0);
                Click(form, "AltitudeToolStripMenuItemClick");
                Label info = (Label)TestWindow.Field(form, "lblInfo");
                string expected = geoTools.formattedLength(Math.Round(GoogleElevation.Height(46.5, 8.0)), "m", 0, true);
                WaitFor(() => info.Visible && info.Text == expected);

                // GeoNames SRTM3 has no data north of 60° N; MapQuest answers there with the routing key.
                string keyBefore = MainForm.KeyMapQuestRouting;
                try
                {
                    // Any non-empty key lets the northern lookup answer here.
                    MainForm.KeyMapQuestRouting = "abcdefghijklmnopqrstu";
                    // The worker is called directly with a latitude, a longitude and three
                    // trailing values; on success the result carries the height as an
                    // invariant-culture string followed by the same three values.
                    DoWorkEventArgs work = new DoWorkEventArgs(Tuple.Create(69.65, 18.96, 10, 20, false));
                    TestWindow.Call(form, "BgwAltitudeDoWork", null, work);
                    Assert.Equal(Tuple.Create(Math.Round(GoogleElevation.Height(69.65, 18.96)).ToString(CultureInfo.InvariantCulture), 10, 20, false), work.Result);
                    // Without a key both are "not available", and nothing is shown.
                    MainForm.KeyMapQuestRouting = "";
                    work = new DoWorkEventArgs(Tuple.Create(69.65, 18.96, 10, 20, false));
                    TestWindow.Call(form, "BgwAltitudeDoWork", null, work);
                    Assert.Null(work.Result);
                }
                finally { MainForm.KeyMapQuestRouting = keyBefore; }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TrackElevationsComeFromTheServiceAlsoBeyondOneRequest()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                // 600 points: more than the 512 locations the service takes at once.
                Track track = LineTrack(new PointLatLng(50.70, 5.60), new PointLatLng(50.90, 6.10), 600);
                // With 600 points, more than one request is needed, and every point's height is
                // checked, including those past the first batch.
                TestWindow.Call(form, "trackManage", "elevationUpdate");
                AssertStandInHeights(track);
                // get1Elevation asks for a single point and must agree with the same height
                // source.
                Assert.Equal(GoogleElevation.Height(51.0, 4.0), geoTools.get1Elevation(51.0, 4.0), 3);
            }
            finally { MainForm.TrackList.Clear(); MainForm.ovlTracks.Routes.Clear(); form.Close(); }
        }

        [Fact]
        public void ElevationProfileFromAToBBecomesAChartedTrack()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                MainForm.TrackList.Clear();
                MainForm.ovlTracks.Routes.Clear();
                // With no A marker on the map, the dialog's Generate button must be disabled.
                MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
                bool enabled = true;
                TestWindow.WithModal("Elevation profile from A to B", f => { enabled = Find<Control>(f, "btnGenerate").Enabled; f.Close(); },
                    () => Click(form, "GenerateEleProfileToolStripMenuItem5_Click"));
                Assert.False(enabled);

                // Both markers need a position and must be on the route-marker overlay before the
                // profile can be generated.
                MainForm.markRouteA.Position = new PointLatLng(50.80, 5.60);
                MainForm.markRouteB.Position = new PointLatLng(50.85, 5.75);
                foreach (WayPoint marker in new[] { MainForm.markRouteA, MainForm.markRouteB })
                {
                    if (!MainForm.ovlRouteMarkers.Markers.Contains(marker)) MainForm.ovlRouteMarkers.Markers.Add(marker);
                }
                TestWindow.WithModal("Elevation profile from A to B", f => Click(f, "BtnGenerateClick"),
                    () => Click(form, "GenerateEleProfileToolStripMenuItem5_Click"));

                // The profile replaces nothing else in the cleared list; it has 100 points whose
                // first and last positions equal A and B exactly.
                Track profile = Assert.Single(MainForm.TrackList);
                Assert.Equal("Profile A-B", profile.Name);
                Assert.Equal(100, profile.TrackPoints.Count);
                Assert.Equal(MainForm.markRouteA.Position, profile.TrackPoints[0].Position);
                Assert.Equal(MainForm.markRouteB.Position, profile.TrackPoints[99].Position);
                AssertStandInHeights(profile);
                // Generating also opens a chart window, which has to be closed here or it stays
                // open after the test.
                elevationChart chart = Application.OpenForms.OfType<elevationChart>().Single();
                chart.Close();
            }
            finally
            {
                // markRouteA and markRouteB are static, so they are taken off the overlay even
                // when an assert fails.
                MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
                MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteB);
                MainForm.TrackList.Clear();
                MainForm.ovlTracks.Routes.Clear();
                form.Close();
            }
        }

        [Fact]
        public void QrCodeDecodesBackToThePosition()
        {
            // No services are started, because the QR code is made locally.
            MainForm form = TestWindow.Open();
            try
            {
                // With 7 decimals given, the encoded text rounds to 6 and drops trailing zeros:
                // 52.3727598 becomes 52.37276 and 4.8936041 becomes 4.893604.
                form.clickPosition = new PointLatLng(52.3727598, 4.8936041);
                string text = null, decoded = null;
                TestWindow.WithModal("QR code of this location", f =>
                {
                    text = Find<Label>(f, "lblText").Text;
                    decoded = new ZXing.BarcodeReader().Decode((Bitmap)Find<PictureBox>(f, "pxbQrCode").Image).Text;
                    f.Close();
                }, () => Click(form, "ShowQrCodeMenuItem5_Click"));
                Assert.Equal("geo:52.37276,4.893604", decoded);
                Assert.Equal(decoded, text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void BookmarkAddedThenChosenMovesTheMapThere()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                form.clickPosition = new PointLatLng(50.8467, 4.3525);
                // Cancel and an empty name add nothing.
                TestWindow.WithModal("Add bookmark", f => Click(f, "BtnCancelClick"), () => Click(form, "addBookmarkToolStripMenuItem5_Click"));
                TestWindow.WithModal("Add bookmark", f => { Find<TextBox>(f, "txbName").Text = "  "; Click(f, "BtnOkClick"); },
                    () => Click(form, "addBookmarkToolStripMenuItem5_Click"));
                Assert.Empty(MainForm.BookmarkList);
                // The name is trimmed before the bookmark is stored.
                TestWindow.WithModal("Add bookmark", f => { Find<TextBox>(f, "txbName").Text = " Grand Place "; Click(f, "BtnOkClick"); },
                    () => Click(form, "addBookmarkToolStripMenuItem5_Click"));
                Bookmark added = Assert.Single(MainForm.BookmarkList);
                Assert.Equal("Grand Place", added.Name);

                // Moving the map away first shows that choosing the bookmark is what brings it
                // back, at zoom 12.
                form.MainMapControl.Position = new PointLatLng(40.0, -3.0);
                form.MainMapControl.Zoom = 5;
                TestWindow.WithModal("Bookmarks", f =>
                {
                    ListBox list = Find<ListBox>(f, "lstBookmarks");
                    Assert.Equal(new object[] { "Grand Place" }, list.Items.Cast<object>().ToArray());
                    list.SelectedIndex = 0;
                    // Setting SelectedIndex does not raise Click, so the list's click handler is
                    // called directly.
                    TestWindow.Call(f, "LstBookmarksClick", null, EventArgs.Empty);
                }, () => Click(form, "btnSelectBookmark_Click"));
                AssertNear(new PointLatLng(50.8467, 4.3525), form.MainMapControl.Position);
                Assert.Equal(12, form.MainMapControl.Zoom);

                // The edit window renames and deletes in the database.
                Click(form, "btnEditBookmarks_Click");
                // The edit window is not modal, so it is found among the open forms rather than
                // through WithModal.
                Form editor = Application.OpenForms.OfType<editBookmarks>().Single();
                Find<ListBox>(editor, "lstBookmarks").SelectedIndex = 0;
                Find<TextBox>(editor, "txbName").Text = "Brussels";
                Click(editor, "BtnRenameClick");
                // Renaming and deleting must show at once in MainForm.BookmarkList.
                Assert.Equal("Brussels", Assert.Single(MainForm.BookmarkList).Name);
                Click(editor, "BtnDeleteClick");
                Assert.Empty(MainForm.BookmarkList);
                editor.Close();
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SavedMapPictureCarriesItsCaption()
        {
            MainForm form = TestWindow.Open();
            try
            {
                // Both pictures are written to the folder of the database file.
                string folder = Path.GetDirectoryName(Program.Velmelix_databaseFile);
                string withCaption = Path.Combine(folder, "map.png"), without = Path.Combine(folder, "bare.png");
                string caption = null;
                // Saves the same view twice, first with the caption switched on and then without
                // it; the caption box text is read on each pass.
                foreach (string file in new[] { withCaption, without })
                {
                    TestWindow.WithModal("Save picture", f =>
                    {
                        caption = Find<TextBox>(f, "txbCaption").Text;
                        Find<CheckBox>(f, "chkCaption").Checked = file == withCaption;
                        Find<TextBox>(f, "txbFile").Text = file;
                        Click(f, "BtnSaveClick");
                    }, () => Click(form, "SaveMapToolStripMenuItem_Click"));
                }
                PointLatLng centre = form.MainMapControl.Position;
                // The caption starts with the map centre rounded to 6 decimals and formatted with
                // ", " between the values.
                Assert.StartsWith(ValteLor.general.PointLatLonString(new PointLatLng(Math.Round(centre.Lat, 6), Math.Round(centre.Lng, 6)), ", "), caption);
                Assert.EndsWith("www.mapmaker.example/velmelix", caption);
                using (Bitmap map = new Bitmap(without))
                using (Bitmap captioned = new Bitmap(withCaption))
                {
                    // The caption is a white band with dark text below the picture.
                    Assert.Equal(map.Width, captioned.Width);
                    // The captioned picture is the plain one plus a band more than 12 pixels high,
                    // and the map part above it is unchanged, as the matching centre pixel shows.
                    Assert.True(captioned.Height > map.Height + 12);
                    Assert.Equal(map.GetPixel(map.Width / 2, map.Height / 2), captioned.GetPixel(map.Width / 2, map.Height / 2));
                    // Searches the band's first 200 columns for a dark pixel, which would come
                    // from the caption text; this needs a picture at least 200 pixels wide.
                    Assert.Contains(Enumerable.Range(map.Height, captioned.Height - map.Height).SelectMany(y => Enumerable.Range(0, 200).Select(x => captioned.GetPixel(x, y))),
                        c => c.GetBrightness() < 0.3);
                }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void AboutNamesTheVersionAndHelpPdfHasTheDestinationTheMenuOpens()
        {
            MainForm form = TestWindow.Open();
            try
            {
                string version = null;
                TestWindow.WithModal("About", f => { version = Find<Label>(f, "lblVersion").Text; Click(f, "BtnOkClick"); }, () => Click(form, "AboutToolStripMenuItemClick"));
                Assert.Equal("Version " + Program.AppVersion, version);
            }
            finally { form.Close(); }
            // Help > Help opens help1.pdf in the program folder at the named destination "mapquest".
            string pdf = File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath), "help1.pdf"), System.Text.Encoding.GetEncoding("iso-8859-1"));
            Assert.StartsWith("%PDF-", pdf);
            // The document must have one page, a destinations dictionary, and a destination named
            // mapquest that points at object 3 with an XYZ view.
            Assert.Contains("/Count 1 ", pdf);
            Assert.Matches(@"/Dests \d+ 0 R", pdf);
            Assert.Contains("/Names [(mapquest) [3 0 R /XYZ", pdf);
        }
    }
}
