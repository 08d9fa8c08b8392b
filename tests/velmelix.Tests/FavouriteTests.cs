/*
 * Runs the favourites features end to end through the main window's private menu handlers,
 * answering the dialogs they open with Steps. Steps keeps (title, answer) pairs in order. A 100 ms
 * timer waits for a visible form with the next title and runs its answer inside that form's
 * message loop, so an answer may open further dialogs. Results are checked in MainForm's static
 * favourites overlay, in marker tooltips, and through raw SQL on db_manage.cnLookup. Each test
 * opens a main window with TestWindow.Open and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class FavouriteTests
    {
        /// <summary>
        /// Searches the whole control tree by name; when nothing matches, the [0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        /// <summary>
        /// Depth first, each control before its children; the file dialog's controls are found this
        /// way by type, not by name.
        /// </summary>
        static IEnumerable<Control> All(Control p_parent)
        {
            foreach (Control c in p_parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// Calls a private click handler directly with a null sender, as the form's button would.
        /// </summary>
        static void Click(Form p_form, string p_handler)
        {
            TestWindow.Call(p_form, p_handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs p_action while a timer answers the windows in the given order: each step waits for a
        /// visible window of its title and is run from that window's message loop, so that it may open
        /// the next window itself. Gives the number of steps left unanswered.
        /// </summary>
        static int Steps(Action p_action, params (string title, Action<Form> answer)[] p_steps)
        {
            // The order matters: a step waits, however long it takes, until a form with its title
            // is visible.
            Queue<(string title, Action<Form> answer)> queue = new Queue<(string, Action<Form>)>(p_steps);
            // An exception inside the BeginInvoke delegate would surface on the message loop, not
            // in the test; it is kept here and rethrown once p_action returns.
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // After a failed step every dialog is closed, so that the test ends.
                    if (failure != null)
                    {
                        // Closing every modal form lets the ShowDialog calls inside p_action
                        // return, so the test ends instead of hanging.
                        foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList()) o.Close();
                        return;
                    }
                    if (queue.Count == 0) return;
                    // Only a visible form counts, so a form that has been created but not yet
                    // shown is not answered.
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Text == queue.Peek().title && o.Visible);
                    if (f == null) return;
                    // Taken off the queue before the answer runs, so a later tick cannot answer
                    // the same still-open form again.
                    Action<Form> answer = queue.Dequeue().answer;
                    // The answer runs after this tick returns, from the form's own loop. A
                    // ShowDialog started by the answer then runs a nested loop in which the timer
                    // keeps ticking and answers the next step.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { answer(f); }
                        catch (Exception ex) { failure = ex; }
                    }));
                };
                timer.Start();
                // Blocks until the dialogs it opened are closed.
                p_action();
            }
            if (failure != null) throw new Exception("step failed", failure);
            // Zero means every expected dialog appeared and was answered.
            return queue.Count;
        }

        /// <summary>
        /// Opens the shared connection for one command and closes it again; a null or DBNull result
        /// comes back as "".
        /// </summary>
        static string Scalar(string p_sql)
        {
            SQLiteCommand cmd = new SQLiteCommand(p_sql, db_manage.cnLookup);
            db_manage.cnLookup.Open();
            string result = Convert.ToString(cmd.ExecuteScalar());
            db_manage.cnLookup.Close();
            return result;
        }

        static Favourite Marker(string p_name)
        {
            // Gives null when no marker has that name.
            return MainForm.ovlFavourites.Markers.Cast<Favourite>().FirstOrDefault(f => f.Name == p_name);
        }

        // What the map control sets when the mouse is over a marker.
        static void Hover(GMapMarker p_marker)
        {
            // IsMouseOver's setter is not public. Setting it makes the handlers that act on the
            // marker under the mouse pick this one.
            typeof(GMapMarker).GetProperty("IsMouseOver").SetValue(p_marker, true);
        }

        static int AddFavourite(string p_name, double p_lat, double p_lon, string p_category)
        {
            // With a null category the favourite gets no category links.
            List<int> cats = p_category == null ? new List<int>() : new List<int> { editCategories.categoryId(p_category, true) };
            // Address is the name plus " street 1" and elevation 12.5. The redraw afterwards lets
            // Marker find the new favourite.
            int id = editFavourite.insertFavourite(new PointLatLng(p_lat, p_lon), p_name, p_name + " street 1", "", "", 12.5, cats);
            db_manage.readFavourites(1, 0, -1);
            return id;
        }

        [Fact]
        public void FavouriteIsAddedEditedMovedAndDeletedFromTheMap()
        {
            MainForm form = TestWindow.Open();
            try
            {
                // F with no favourite under the mouse: a new favourite at the clicked point; no name is refused.
                form.clickPosition = new PointLatLng(52.1, 4.3);
                // OK with an empty name brings up "No name". After that box closes, the same form
                // is answered a second time with real values.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "FavouriteToolStripMenuItemClick", null, EventArgs.Empty),
                    ("New favourite", f => Click(f, "BtnOkClick")),
                    ("No name", f => f.Close()),
                    ("New favourite", f =>
                    {
                        Assert.Equal("52.1", Find<TextBox>(f, "txbLatitude").Text);
                        Find<TextBox>(f, "txbName").Text = "Mill";
                        // A comma decimal is accepted: the edit form later shows 12.6, and the
                        // tooltip rounds it to 13.
                        Find<TextBox>(f, "txbElevation").Text = "12,6";
                        Click(f, "BtnOkClick");
                    })));
                Favourite mill = Marker("Mill");
                Assert.Equal(new PointLatLng(52.1, 4.3), mill.Position);
                Assert.Contains("No category", mill.ToolTipText);
                Assert.Contains("Elevation 13 m", mill.ToolTipText);

                // F over the favourite edits it; a new position moves it.
                Hover(mill);
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "FavouriteToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Edit favourite", f =>
                    {
                        Assert.Equal("12.6", Find<TextBox>(f, "txbElevation").Text);
                        Find<TextBox>(f, "txbDescription").Text = "Windmill";
                        // A latitude that is not a number raises the "Position" box, and the form
                        // is answered again with a valid one.
                        Find<TextBox>(f, "txbLatitude").Text = "x";
                        Click(f, "BtnOkClick");
                    }),
                    ("Position", f => f.Close()),
                    ("Edit favourite", f =>
                    {
                        Find<TextBox>(f, "txbLatitude").Text = "52.2";
                        Click(f, "BtnOkClick");
                    })));
                // Still a single marker, so the edit replaced the favourite rather than adding
                // one.
                mill = Assert.IsType<Favourite>(Assert.Single(MainForm.ovlFavourites.Markers));
                Assert.Equal("Windmill", mill.Description);
                Assert.Equal(new PointLatLng(52.2, 4.3), mill.Position);

                // The minus key deletes the favourite under the mouse without asking.
                Hover(mill);
                // Removes the marker and the database row, with no question shown.
                TestWindow.Call(form, "MapKeyPressActions", Keys.OemMinus);
                Assert.Empty(MainForm.ovlFavourites.Markers);
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM favourites;"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void EditFavouritesStoresChangedCellsAndGoesToTheFavourite()
        {
            MainForm form = TestWindow.Open();
            try
            {
                AddFavourite("Mill", 52.1, 4.3, "Sights");
                AddFavourite("Harbour", 51.9, 4.1, "Sights");
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "EditFavouritesToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Edit favourites", f =>
                    {
                        DataGridView grid = Find<DataGridView>(f, "dgvFavourites");
                        // Harbour, added second, is the first row, so rows come in name order
                        // here.
                        Assert.Equal("Harbour", grid.Rows[0].Cells[1].Value);
                        grid.CurrentCell = grid.Rows[0].Cells[1];
                        ((System.Data.DataRowView)grid.Rows[0].DataBoundItem)["Name"] = "Port";
                        Click(f, "BtnSaveClick");
                        Assert.StartsWith("1 saved", Find<Label>(f, "lblCount").Text);
                        // Goto moves the main map to the current row's favourite and zooms to 15
                        // or more.
                        Click(f, "BtnGotoClick");
                        f.Close();
                    })));
                Assert.NotNull(Marker("Port"));
                Assert.Equal(51.9, form.MainMapControl.Position.Lat, 6);
                Assert.True(form.MainMapControl.Zoom >= 15);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SearchFindsFavouritesByNameAddressOrCategoryAndLocatesThem()
        {
            MainForm form = TestWindow.Open();
            try
            {
                AddFavourite("Mill", 52.1, 4.3, "Sights");
                AddFavourite("Harbour", 51.9, 4.1, "Work");
                TestWindow.Call(form, "BtnSearchFavouritesClick", null, EventArgs.Empty);
                // The search window is not modal, so it is found by its form name and driven
                // directly, without Steps.
                Form search = Application.OpenForms["searchFavourites"];
                Assert.True(search.TopMost);
                // "SIGHT" matches the category Sights, ignoring case and as part of the word. A
                // result reads "name - address".
                Find<TextBox>(search, "txbSearch").Text = "SIGHT";
                Click(search, "BtnSearchClick");
                ListBox results = Find<ListBox>(search, "lstResults");
                Assert.Equal(new[] { "Mill - Mill street 1" }, results.Items.Cast<string>());
                Find<TextBox>(search, "txbSearch").Text = "street";
                Click(search, "BtnSearchClick");
                Assert.Equal(2, results.Items.Count);
                // Selecting a result centres the map on it; index 0 is Harbour, at 51.9, 4.1.
                results.SelectedIndex = 0;
                Assert.Equal(51.9, form.MainMapControl.Position.Lat, 6);
                Assert.Equal(4.1, form.MainMapControl.Position.Lng, 6);
                search.Close();
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CategoriesAreMadeAssignedHiddenShownAndDeleted()
        {
            MainForm form = TestWindow.Open();
            try
            {
                AddFavourite("Mill", 52.1, 4.3, null);
                // A new category; a second of the same name (other case) is refused.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "EditCategoriesToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Categories of favourites", f =>
                    {
                        Click(f, "BtnNewClick");
                        Find<TextBox>(f, "txbName").Text = "Sights";
                        Click(f, "BtnSaveClick");
                        Click(f, "BtnNewClick");
                        Find<TextBox>(f, "txbName").Text = "sights";
                        Click(f, "BtnSaveClick");
                    }),
                    ("Name in use", f => f.Close()),
                    ("Categories of favourites", f => f.Close())));
                // LIKE in SQLite ignores ASCII case, so a count of 1 shows only one of the two
                // names was stored.
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM categories WHERE ca_name LIKE 'sights';"));

                // Put in Sights, the favourite leaves "No category".
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ToolStripMenuItemFavCatsClick", null, EventArgs.Empty),
                    ("Favourites in a category", f =>
                    {
                        ComboBox cats = Find<ComboBox>(f, "cmbCategory");
                        cats.SelectedItem = "Sights";
                        // Checking the favourite while Sights is selected puts it in Sights.
                        Find<CheckedListBox>(f, "clbFavourites").SetItemChecked(0, true);
                        // Taking it out of its only other category is refused.
                        cats.SelectedItem = "No category";
                        // Under "No category" it now shows unchecked, and the refusal keeps it
                        // from being unchecked in Sights.
                        Assert.False(Find<CheckedListBox>(f, "clbFavourites").GetItemChecked(0));
                        f.Close();
                    })));
                Assert.StartsWith("Sights\nMill", Marker("Mill").ToolTipText);

                // Hidden with its category, shown again.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "BtnShowFavouritesClick", null, EventArgs.Empty),
                    ("Show or hide favourites by category", f =>
                    {
                        CheckedListBox list = Find<CheckedListBox>(f, "clbCategories");
                        // Items carry their favourite count, as in "Sights (1)".
                        list.SetItemChecked(list.Items.Cast<string>().ToList().IndexOf("Sights (1)"), false);
                        Click(f, "BtnOkClick");
                    })));
                Assert.Empty(MainForm.ovlFavourites.Markers);
                // BtnAll checks every category again before OK.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ShowHideFavouritesToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Show or hide favourites by category", f => { Click(f, "BtnAllClick"); Click(f, "BtnOkClick"); })));
                Assert.NotNull(Marker("Mill"));

                // Deleting Sights and keeping its favourite puts that back in "No category".
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "EditCategoriesToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Categories of favourites", f =>
                    {
                        Find<ListBox>(f, "lstCategories").SelectedItem = "Sights (1)";
                        Click(f, "BtnDeleteClick");
                    }),
                    ("Delete category", f => f.DialogResult = DialogResult.No),
                    ("Categories of favourites", f => f.Close())));
                // GROUP_CONCAT over all names gives only "No category", so Sights is gone while
                // its favourite was kept.
                Assert.Equal("No category", Scalar("SELECT GROUP_CONCAT(ca_name) FROM categories;"));
                Assert.StartsWith("No category\nMill", Marker("Mill").ToolTipText);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ExportedFavouritesAreImportedAgainAndWrittenAsKml()
        {
            MainForm form = TestWindow.Open();
            string folder = Path.GetDirectoryName(Program.Velmelix_databaseFile);
            string gpx = Path.Combine(folder, "out.gpx");
            try
            {
                int mill = AddFavourite("Mill", 52.1, 4.3, "Sights");
                // Set while only Mill and its category exist, so Office and Work keep their
                // defaults.
                Scalar("UPDATE categories SET ca_color = '#00ff00'; UPDATE favourites SET fa_link = 'http://mill.example', fa_description = 'Windmill';");
                AddFavourite("Office", 51.9, 4.1, "Work");
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ExportToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Export favourites", f =>
                    {
                        CheckedListBox cats = Find<CheckedListBox>(f, "clbCategories");
                        // With Work unchecked only Mill is exported, hence "1 favourites
                        // exported".
                        cats.SetItemChecked(cats.Items.IndexOf("Work"), false);
                        Find<TextBox>(f, "txbFile").Text = gpx;
                        Click(f, "BtnExportClick");
                        Assert.Equal("1 favourites exported", Find<Label>(f, "lblResult").Text);
                        Find<RadioButton>(f, "rbnKml").Checked = true;
                        Click(f, "BtnExportClick");
                        f.Close();
                    })));
                XNamespace kml = "http://www.opengis.net/kml/2.2";
                XElement placemark = XDocument.Load(Path.ChangeExtension(gpx, ".kml")).Descendants(kml + "Placemark").Single();
                // KML writes longitude, latitude, elevation: 4.3, 52.1, 12.5.
                Assert.Equal("4.3,52.1,12.5", placemark.Descendants(kml + "coordinates").Single().Value);
                // The placemark's parent is named after the category.
                Assert.Equal("Sights", placemark.Parent.Element(kml + "name").Value);

                // Gone from the database, back through the import.
                Scalar("DELETE FROM favourites; DELETE FROM categories; DELETE FROM x_ca_fa;");
                // The private field holds the file the import dialog will read.
                typeof(MainForm).GetField("gpxToImport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, gpx);
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ImportFavsFromFileToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Import favourites", f => { Click(f, "BtnImportClick"); f.Close(); })));
                Favourite back = Assert.IsType<Favourite>(Assert.Single(MainForm.ovlFavourites.Markers));
                Assert.Equal(new PointLatLng(52.1, 4.3), back.Position);
                // Category, name, address, description and link come back in that order. The
                // elevation of 12.5 shows as 12, against 13 for 12.6 earlier, which is consistent
                // with rounding half to even.
                Assert.Equal("Sights\nMill\nMill street 1\nWindmill\nhttp://mill.example\nElevation 12 m", back.ToolTipText.Substring(0, back.ToolTipText.IndexOf(" m") + 2));
                // The category colour survives the export and import.
                Assert.Equal("#00ff00", Scalar("SELECT ca_color FROM categories WHERE ca_name = 'Sights';"));

                // An elevation of 0 is fetched only when the switch asks for it.
                TestWindow.StartServices();
                string zero = Path.Combine(folder, "zero.gpx");
                File.WriteAllText(zero, File.ReadAllText(gpx).Replace("<ele>12.5</ele>", "<ele>0</ele>"));
                typeof(MainForm).GetField("gpxToImport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, zero);
                foreach (bool fetch in new[] { false, true })
                {
                    Scalar("DELETE FROM favourites; DELETE FROM categories; DELETE FROM x_ca_fa;");
                    Assert.Equal(0, Steps(() => TestWindow.Call(form, "ImportFavsFromFileToolStripMenuItemClick", null, EventArgs.Empty),
                        ("Import favourites", f => { Find<CheckBox>(f, "chkRetrieveElevation").Checked = fetch; Click(f, "BtnImportClick"); f.Close(); })));
                    // With the switch on, the stored elevation equals the service's height for the
                    // point; with it off, 0 stays.
                    Assert.Equal(fetch ? WebServices.GoogleElevation.Height(52.1, 4.3) : 0, Convert.ToDouble(Scalar("SELECT fa_elevation FROM favourites;")));
                }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PictureIsAttachedToAFavouriteAndTurnedAndWithoutOneNoWindowShows()
        {
            MainForm form = TestWindow.Open();
            // A JPEG loads as 24-bit RGB, which libgdiplus cannot turn in place once it is drawn.
            string picture = Path.Combine(Path.GetDirectoryName(Program.Velmelix_databaseFile), "mill.jpg");
            // 40 × 20 and 30 × 10 pictures, so a quarter turn shows as swapped width and height.
            new System.Drawing.Bitmap(40, 20).Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            string other = Path.Combine(Path.GetDirectoryName(picture), "barn.jpg");
            new System.Drawing.Bitmap(30, 10).Save(other, System.Drawing.Imaging.ImageFormat.Jpeg);
            try
            {
                AddFavourite("Mill", 52.1, 4.3, "Sights");
                // No picture yet: the file chooser comes first.
                Hover(Marker("Mill"));
                // With no picture yet the chooser opens first, then editPicture, then the list of
                // the favourite's pictures.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ShowFavouritePicturesToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Open", f =>
                    {
                        All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = picture;
                        All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }),
                    ("editPicture", f =>
                    {
                        Find<TextBox>(f, "txbDescription").Text = "Front";
                        Find<PictureBox>(f, "pxbPicture").Refresh(); // shown, as a user sees it before turning it
                        Click(f, "PxbRotateRightClick");
                        Click(f, "BtnOkClick");
                    }),
                    ("Pictures of Mill", f =>
                    {
                        Assert.Equal(new[] { "Front" }, Find<ListBox>(f, "lstPictures").Items.Cast<string>());
                        // One right turn shows the 40 × 20 picture as 20 wide.
                        Assert.Equal(20, Find<PictureBox>(f, "pxbPicture").Image.Width);
                        Click(f, "BtnEditClick");
                        // BtnEdit's dialog and its answers run before this line. Afterwards the
                        // list shows the 30 × 10 barn turned once, so 10 wide.
                        Assert.Equal(10, Find<PictureBox>(f, "pxbPicture").Image.Width);
                        f.Close();
                    }),
                    // The stored picture comes turned by rotatePic, and turns on; another file chosen starts unturned.
                    ("editPicture", f =>
                    {
                        // The stored picture opens with its stored quarter turn: 40 high, 20 wide.
                        Assert.Equal("Height=40,  Width=20 pix.", Find<Label>(f, "lblSize").Text);
                        Find<PictureBox>(f, "pxbPicture").Refresh();
                        Click(f, "PxbRotateRightClick");
                        // A second right turn brings the rotation from 90 to 180.
                        Assert.Equal(180, TestWindow.Field(f, "picRotation"));
                        // Choosing the barn here resets the rotation, so the turn after it stores
                        // 90.
                        Click(f, "PxbPictureClick");
                        Click(f, "PxbRotateRightClick");
                        Click(f, "BtnOkClick");
                    }),
                    ("Open", f =>
                    {
                        All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = other;
                        All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    })));
                // The stored file is the barn with rotation 90, not the mill with 180.
                Assert.Equal(other + "|90", Scalar("SELECT fp_picture_file || '|' || fp_rotate FROM favPictures;"));

                // With a picture the list shows at once; cancelling the chooser for another favourite shows nothing.
                AddFavourite("Shed", 52.0, 4.0, "Sights");
                Hover(Marker("Shed"));
                // Shed has no picture: the chooser is cancelled, editPicture still opens and is
                // cancelled, and no list window follows.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ShowFavouritePicturesToolStripMenuItemClick", null, EventArgs.Empty),
                    ("Open", f => All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Cancel").PerformClick()),
                    ("editPicture", f => Click(f, "BtnCancelClick"))));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text.StartsWith("Pictures of"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MapObjectsPoisAndOsmObjectsAreSavedAsFavouritesOnce()
        {
            MainForm form = TestWindow.Open();
            try
            {
                MapObject park = new MapObject { Type = "area", Name = "Park", Description = "green", Points = new List<PointLatLng> { new PointLatLng(0, 0), new PointLatLng(1, 1), new PointLatLng(1, 0) },
                    LineColor = "#ff0000", FillColor = "", CenterPosition = new PointLatLng(0.5, 0.5), LabelPosition = new PointLatLng(0.6, 0.7), Active = true };
                mapObjectsManage.addObject(park);
                mapObjectsManage.LoadMapObjects();
                (string, Action<Form>) save = ("Save map objects as favourites", f =>
                {
                    Find<ComboBox>(f, "cmbCategory").Text = "Parks";
                    Click(f, "BtnSaveClick");
                    // The result text is kept in Tag before the form closes.
                    f.Tag = Find<Label>(f, "lblResult").Text;
                    f.Close();
                });
                string result = null;
                // Adding to the delegate copies the form's result into the local after each save.
                save.Item2 += f => result = (string)f.Tag;
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "saveMapObjectsAsFavourites_Click", null, EventArgs.Empty), save));
                Assert.Equal("1 saved in 'Parks'", result);
                Favourite fav = Marker("Park");
                // The favourite goes to the object's LabelPosition, not to its CenterPosition.
                Assert.Equal(new PointLatLng(0.6, 0.7), fav.Position);
                Assert.StartsWith("Parks\nPark\ngreen", fav.ToolTipText);
                // Saved again: already a favourite.
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "saveMapObjectsAsFavourites_Click", null, EventArgs.Empty), save));
                // The second save finds the favourite already present and stores nothing.
                Assert.Equal("0 saved in 'Parks', 1 were favourites already", result);

                Favourite poi = new Favourite(new PointLatLng(48.1, 11.5), GMap.NET.WindowsForms.Markers.GMarkerGoogleType.none) { Name = "Cafe", Address = "Square 2" };
                MainForm.ovlGooglePlaces.Markers.Add(poi);
                OsmMarker bakery = new OsmMarker(new PointLatLng(48.2, 11.6)) { ToolTipText = "Bakery\nopen 7-18" };
                bakery.OsmFeature.Id = "node/42";
                MainForm.OsmMarkerList.Add(bakery);
                // An OSM object with no tooltip text is saved under the name "OSM node/43".
                OsmMarker unnamed = new OsmMarker(new PointLatLng(48.3, 11.7));
                unnamed.OsmFeature.Id = "node/43";
                MainForm.OsmMarkerList.Add(unnamed);
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "SavePoisClick", null, EventArgs.Empty),
                    ("Save POIs as favourites", f => { Click(f, "BtnSaveClick"); f.Close(); })));
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "saveOsmObjects_Click", null, EventArgs.Empty),
                    ("Save OSM objects as favourites", f => { Find<ComboBox>(f, "cmbCategory").Text = "Shops"; Click(f, "BtnSaveClick"); f.Close(); })));
                Assert.StartsWith("Parks\nCafe\nSquare 2", Marker("Cafe").ToolTipText);
                Assert.StartsWith("Shops\nBakery\nopen 7-18", Marker("Bakery").ToolTipText);
                Assert.NotNull(Marker("OSM node/43"));
            }
            finally
            {
                // These lists are static and outlive the form, so they are emptied for later
                // tests.
                MainForm.ovlGooglePlaces.Markers.Clear();
                MainForm.OsmMarkerList.Clear();
                form.Close();
            }
        }

        [Fact]
        public void TipChoiceAndTextLabelChangeHowFavouritesShow()
        {
            MainForm form = TestWindow.Open();
            try
            {
                AddFavourite("Mill", 52.1, 4.3, "Sights");
                editCategories.categoryId("Work", true);
                // The folder where the text label image for a category is written.
                MainForm.favouritesFolder = Path.GetDirectoryName(Program.Velmelix_databaseFile);
                Assert.Equal(0, Steps(() => TestWindow.Call(form, "ShowTipInfoToolStripMenuItem5_Click", null, EventArgs.Empty),
                    ("Favourite tooltips show", f =>
                    {
                        // Without address and category the tooltip starts with the name, then the
                        // elevation. "Always" sets the tooltip mode to Always.
                        Find<CheckBox>(f, "chkAddress").Checked = false;
                        Find<CheckBox>(f, "chkCategory").Checked = false;
                        Find<CheckBox>(f, "chkAlways").Checked = true;
                        Click(f, "BtnOkClick");
                    })));
                Favourite mill = Marker("Mill");
                Assert.StartsWith("Mill\nElevation", mill.ToolTipText);
                Assert.Equal(MarkerTooltipMode.Always, mill.ToolTipMode);

                Assert.Equal(0, Steps(() => TestWindow.Call(form, "makeTextLabelToolStripMenuItem_Click", null, EventArgs.Empty),
                    ("Text label for a category", f =>
                    {
                        // The text starts as "Example" and then follows the selected category's
                        // name.
                        Assert.Equal("Example", Find<TextBox>(f, "txbText").Text);
                        Find<ComboBox>(f, "cmbCategory").SelectedItem = "Work";
                        Find<ComboBox>(f, "cmbCategory").SelectedItem = "Sights";
                        Assert.Equal("Sights", Find<TextBox>(f, "txbText").Text);
                        Click(f, "BtnSaveClick");
                        f.Close();
                    })));
                // The label image's path is stored on the category, and the marker takes that
                // image's size.
                string icon = Scalar("SELECT ca_icon_filename FROM categories WHERE ca_name = 'Sights';");
                Assert.True(File.Exists(icon));
                using (System.Drawing.Bitmap label = new System.Drawing.Bitmap(icon))
                    Assert.Equal(label.Size, Marker("Mill").Size);
            }
            finally
            {
                // This static switch is reset so later tests see the default tooltip mode.
                MainForm.showFavToolTips = false;
                form.Close();
            }
        }
    }
}
