/*
 * Lets the user choose a GPX file, lists its wpt waypoints in a grid, and writes the checked ones
 * into the favourites table, each linked to a category through x_ca_fa. Setting txbGpxFile.Text,
 * from the constructor or the file dialog, raises TextChanged, which calls listContents; that
 * parses the file, fills the grid and sets aantFavs. BtnImportClick then walks rows 0 to
 * aantFavs-1, so the grid, the named columns and aantFavs are the shared state between parsing and
 * importing. Category ids are looked up by name on cnLookup and new categories are inserted on
 * cnVelmelix, while the fallback category list comes from cnSettings.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ValteLor;
using QuaneLio;
using velmelix.testForms;

namespace velmelix
{
    public partial class importFavourites:Form
    {
        /// <summary>
        /// Reset by prepareXmlSettings on every listContents call, so values set on it from outside
        /// are overwritten before parsing.
        /// </summary>
        public XmlReaderSettings xmlSettings = new XmlReaderSettings();
        private string dec_sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Row count set by listContents; bounds the import and select loops, and 0 makes
        /// BtnImportClick return at once.
        /// </summary>
        private int aantFavs;
        public importFavourites(string par_favFile)
        {
            // Must run first: it wires TextChanged, so the Text assignments below already trigger
            // listContents.
            InitializeComponent();
            // check if a favourites file is passed in
            if (par_favFile == string.Empty)
            {
                // prepare the selection (Open File) dialog
                txbGpxFile.Text = MainForm.favouritesFolder + "\\";
                // Puts the caret at the end of the folder path.
                txbGpxFile.Select(txbGpxFile.Text.Length, 0);
                // The folder path is not a file, so listContents has just cleared the grid; the
                // dialog opens straight away, and if it is cancelled the folder path stays in the
                // box.
                this.BtnSelectFileClick(null, null);
            }
            else
            {
                // Fires TextChanged, so the grid is filled before the form is shown.
                txbGpxFile.Text = par_favFile;
            }
            
            // get all categories
            this.fillCatCombo();
        }

        /// <summary>
        /// fillCatCombo: Get all the categories from the DB and build the categories combobox.
        /// </summary>
        private void fillCatCombo()
        {
            // get the categories from DB
            DataTable dt = new DataTable("categories");
            // COLLATE NOCASE sorts the names without regard to letter case.
            string cmdText = "SELECT ca_name FROM categories ORDER BY ca_name COLLATE NOCASE;";

            SQLiteDataAdapter da = new SQLiteDataAdapter(cmdText, db_manage.cnSettings);
            if (db_manage.cnSettings.State != ConnectionState.Open)
            {
                db_manage.cnSettings.Open();
            }
            da.Fill(dt);
            db_manage.cnSettings.Close();
            
            int aantCats = dt.Rows.Count;
            // With no categories the combo stays empty, so its Text is "" unless the user types
            // one, and rows without a category then fall to "No category" in manageCategory.
            if (aantCats == 0) return;

            for (int i = 0; i<aantCats; i++)
            {
                this.cmbCategories.Items.Add(dt.Rows[i]["ca_name"]);
            }
            // select first one
            this.cmbCategories.SelectedIndex = 0;
        }
        
        void TxbGpxFileDoubleClick(object sender, EventArgs e)
        {
            // The box is read-only, so double-clicking only reopens the dialog when it is empty.
            if (txbGpxFile.Text == string.Empty)
            {
                this.BtnSelectFileClick(null, null);
            }
        }
        
        void BtnSelectFileClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "GPX files|*.gpx";
            openFileDialog1.InitialDirectory = MainForm.favouritesFolder;
            DialogResult t_result = openFileDialog1.ShowDialog();
            
            // A cancelled dialog leaves the current path and grid unchanged.
            if ((t_result == DialogResult.OK) && (openFileDialog1.FileName != string.Empty))
            {
                txbGpxFile.Text = openFileDialog1.FileName;
            }
        }
        
        public void prepareXmlSettings()
        {
            this.xmlSettings.CheckCharacters = false;
            // DTDs are parsed, but with no resolver no external entity or DTD file is fetched.
            this.xmlSettings.DtdProcessing = DtdProcessing.Parse;
            this.xmlSettings.XmlResolver = null;
            this.xmlSettings.IgnoreComments = false;
            this.xmlSettings.IgnoreWhitespace = true;
            this.xmlSettings.ValidationType = ValidationType.None;
            // Fragment lets the reader accept input that is not a single well-formed document
            // root.
            this.xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
        }
        
        /// <summary>
        /// Rebuilds the grid from the wpt elements of inputFile, one row per waypoint, and enables
        /// the buttons only when at least one row was found.
        /// </summary>
        private void listContents(string inputFile)
        {
            // check if the file exists
            if (!File.Exists(inputFile))
            {
                // clear grid
                dgvFavourites.Rows.Clear();
                dgvFavourites.Refresh();
                btnImport.Enabled = false;
                return;
            }
            
            // clear grid
            dgvFavourites.Rows.Clear();

            string t_ele;
            string t_name;
            string t_category;
            string t_description;
            string t_address;
            string t_link;
            string t_color;
            string t_lat;
            string t_long;
            
            int rowInd = 0;
            
            prepareXmlSettings();
            // read the xml gpx file and handle the waypoints
            XmlReader reader = XmlReader.Create(inputFile, xmlSettings);

            // Only the outer reader sees wpt elements; each waypoint's children are read through
            // the subtree reader below.
            while(reader.Read())
            {
                // find only wpt elements
                if(reader.NodeType == XmlNodeType.Element && reader.Name == "wpt")
                {
                    // The outer reader stays on the wpt element until inner starts reading, which
                    // is why lat and lon are taken from it right after this call.
                    XmlReader inner = reader.ReadSubtree();

                    // AllowUserToAddRows is false in the designer, so there is no placeholder row
                    // and rowInd always indexes the row just added.
                    dgvFavourites.Rows.Add(new DataGridViewRow());
                    // Every waypoint starts out selected.
                    dgvFavourites.Rows[rowInd].Cells["chkSelect"].Value = true;
                    // decimals with comma or with point?
                    t_lat = reader.GetAttribute("lat").Replace(".", dec_sep);
                    dgvFavourites.Rows[rowInd].Cells["lat"].Value = t_lat;
                    t_long = reader.GetAttribute("lon").Replace(".", dec_sep);
                    dgvFavourites.Rows[rowInd].Cells["lon"].Value = t_long;

                    while(inner.Read())
                    {
                        if (inner.NodeType == XmlNodeType.Element)
                        {
                            switch (inner.Name)
                            {
                                case "ele":
                                    // Moves from the element to its text node, so Value gives the
                                    // content: for <name>Home</name> it yields "Home". The same
                                    // pattern is used for the other text elements.
                                    inner.Read();
                                    t_ele = inner.Value;
                                    dgvFavourites.Rows[rowInd].Cells["ele"].Value = t_ele;
                                    break;
                                case "name":
                                    inner.Read();
                                    t_name = inner.Value;
                                    dgvFavourites.Rows[rowInd].Cells["name"].Value = t_name;
                                    break;
                                // Three element names feed the one category cell; if a waypoint
                                // has several, the last one read wins.
                                case "type":
                                case "category":
                                case "group":
                                    inner.Read();
                                    t_category = inner.Value;
                                    if (t_category == null) t_category = "";
                                    dgvFavourites.Rows[rowInd].Cells["category"].Value = t_category;
                                    break;
                                case "desc":
                                case "description":
                                    inner.Read();
                                    t_description = inner.Value;
                                    if (t_description == null) t_description = "";
                                    // Description, address, link and color go through
                                    // general.cvQuotesCsharpToSqlite before display; name and ele
                                    // are stored as read.
                                    dgvFavourites.Rows[rowInd].Cells["description"].Value = general.cvQuotesCsharpToSqlite(t_description);
                                    break;
                                case "address":
                                    inner.Read();
                                    t_address = inner.Value;
                                    if (t_address == null) t_address = "";
                                    dgvFavourites.Rows[rowInd].Cells["address"].Value = general.cvQuotesCsharpToSqlite(t_address);
                                    break;
                                case "link":
                                    // A GPX 1.1 link holds its URL in the href attribute with
                                    // optional text and type children; otherwise the element's own
                                    // text is used as the link.
                                    t_link = inner.GetAttribute("href");
                                    if (t_link != null)
                                    {
                                        // Consume the link's child elements so a nested type is
                                        // not taken as the category.
                                        XmlReader linkReader = inner.ReadSubtree();
                                        while (linkReader.Read()) { }
                                        linkReader.Close();
                                    }
                                    else
                                    {
                                        inner.Read();
                                        t_link = inner.Value;
                                    }
                                    if (t_link == null) t_link = "";
                                    dgvFavourites.Rows[rowInd].Cells["link"].Value = general.cvQuotesCsharpToSqlite(t_link);
                                    break;
                                case "color":
                                    inner.Read();
                                    t_color = inner.Value;
                                    if (t_color == null) t_color = "";
                                    dgvFavourites.Rows[rowInd].Cells["color"].Value = general.cvQuotesCsharpToSqlite(t_color);
                                    break;
                            }
                        }
                    }
                    // Counts only wpt elements, keeping rowInd in step with the grid rows.
                    rowInd++;
                }
            }
            reader.Close();
            reader = null;
            // Rows.Count equals the number of waypoints here, since the grid was cleared above and
            // has no new-row line.
            aantFavs = dgvFavourites.Rows.Count;
            if (aantFavs > 0)
            {
                this.btnSelectAll.Enabled = true;
                this.btnSelectNone.Enabled = true;
                this.btnImport.Enabled = true;
            }
            else
            {
                this.btnSelectAll.Enabled = false;
                this.btnSelectNone.Enabled = false;
                this.btnImport.Enabled = false;
            }
        }
        
        void BtnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Inserts each checked row into favourites, resolves or creates its category, links the
        /// two, and counts progress in lblCounter.
        /// </summary>
        void BtnImportClick(object sender, EventArgs e)
        {
            // Check if there are rows in the grid
            if (aantFavs == 0)
            {
                return;
            }
            string t_ele = "";
            string t_name = "";
            string t_category = "";
            string t_description = "";
            string t_address = "";
            string t_link = "";
            string t_color = "";
            string cmdString = "";
            int t_counter = 0;

            // create command object
            SQLiteCommand cmd = new SQLiteCommand(db_manage.cnVelmelix);
            // open connections
            if (db_manage.cnVelmelix.State != ConnectionState.Open)
            {
                db_manage.cnVelmelix.Open();
            }

            this.lblImporting.Visible = true;
            this.lblImporting.Refresh();
            // aantFavs is the count from the last listContents run, so it matches the grid as long
            // as no other code adds or removes rows.
            for (int i=0; i<aantFavs; i++)
            {
                if ((bool)dgvFavourites.Rows[i].Cells["chkSelect"].Value)
                {
                    // get elevation
                    if (dgvFavourites.Rows[i].Cells["ele"].Value == null || dgvFavourites.Rows[i].Cells["ele"].Value.ToString() == string.Empty || dgvFavourites.Rows[i].Cells["ele"].Value.ToString() == "0")
                    {
                        // Elevation counts as missing when the cell is null, empty or exactly "0"
                        // ("0.0" is kept as given). Missing values become "0" when the switch is
                        // off; otherwise geoTools.get1Elevation is called with the coordinates
                        // parsed in the current culture.
                        t_ele = !chkRetrieveElevation.Checked ? "0" : geoTools.get1Elevation(Convert.ToDouble(dgvFavourites.Rows[i].Cells["lat"].Value)
                                                      ,Convert.ToDouble(dgvFavourites.Rows[i].Cells["lon"].Value)
                                                      ).ToString();
                    }
                    else
                    {
                        t_ele = dgvFavourites.Rows[i].Cells["ele"].Value.ToString();
                    }
                    
                    // get name
                    if (dgvFavourites.Rows[i].Cells["name"].Value == null)
                    {
                        t_name = "";
                    }
                    else
                    {
                        t_name = dgvFavourites.Rows[i].Cells["name"].Value.ToString();
                    }
                    
                    // get category name
                    if (dgvFavourites.Rows[i].Cells["category"].Value == null || dgvFavourites.Rows[i].Cells["category"].Value.ToString() == string.Empty)
                    {
                        // Uses the combo's text, which may be a listed name or one the user typed.
                        t_category = cmbCategories.Text;
                    }
                    else
                    {
                        t_category = dgvFavourites.Rows[i].Cells["category"].Value.ToString();
                    }
                    
                    // get color name
                    if (dgvFavourites.Rows[i].Cells["color"].Value == null || dgvFavourites.Rows[i].Cells["color"].Value.ToString() == string.Empty)
                    {
                        // This color is used only if the category has to be created; an existing
                        // category keeps its color.
                        t_color = "#ff0000";
                    }
                    else
                    {
                        t_color = dgvFavourites.Rows[i].Cells["color"].Value.ToString();
                    }
                    
                    // get description
                    if (dgvFavourites.Rows[i].Cells["description"].Value == null)
                    {
                        t_description = "";
                    }
                    else
                    {
                        t_description = dgvFavourites.Rows[i].Cells["description"].Value.ToString();
                    }
                    
                    // get address
                    if (dgvFavourites.Rows[i].Cells["address"].Value == null)
                    {
                        t_address = "";
                    }
                    else
                    {
                        t_address = dgvFavourites.Rows[i].Cells["address"].Value.ToString();
                    }
                    
                    // get link
                    if (dgvFavourites.Rows[i].Cells["link"].Value == null)
                    {
                        t_link = "";
                    }
                    else
                    {
                        t_link = dgvFavourites.Rows[i].Cells["link"].Value.ToString();
                    }
                    
                    // save data
                    cmdString = "INSERT INTO favourites (fa_elevation, fa_name, fa_description, fa_address, fa_link, fa_latitude, fa_longitude, fa_entry_date_string) VALUES (" +
                                        "@ele, @name, @description, @address, @link, " +
                                        general.MakeWebStringFromDouble(Convert.ToDouble(dgvFavourites.Rows[i].Cells["lat"].Value)) + ", " +
                                        general.MakeWebStringFromDouble(Convert.ToDouble(dgvFavourites.Rows[i].Cells["lon"].Value)) + ", '" +
                                        DateTime.Today.Year.ToString() + "-" +
                                        DateTime.Today.Month.ToString() + "-" +
                                        DateTime.Today.Day.ToString() + "');";
                    cmd.CommandText = cmdString;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ele", t_ele);
                    cmd.Parameters.AddWithValue("@name", t_name);
                    cmd.Parameters.AddWithValue("@description", t_description);
                    cmd.Parameters.AddWithValue("@address", t_address);
                    cmd.Parameters.AddWithValue("@link", t_link);
                    cmd.ExecuteNonQuery();
                    // Must directly follow the insert so the id read back belongs to this
                    // favourite before it is linked below.
                    int t_faId = db_manage.getIdentity("favourites", "fa_id");
                    
                    // Returns an existing category id or creates one; that lookup closes cnLookup
                    // but leaves cnVelmelix open for insertxCaFa.
                    int t_caId = this.manageCategory(t_category, t_color);
                    this.insertxCaFa(t_faId, t_caId);
                    
                    t_counter++;
                    this.lblCounter.Text = t_counter.ToString();
                    // Refresh repaints the counter at once, since the loop runs on the UI thread
                    // without yielding.
                    this.lblCounter.Refresh();
                }
            }
            
            // close connections
            db_manage.cnVelmelix.Close();
            
            db_manage.readFavourites(1, 0, -1);

            this.lblImporting.Text = "imported:";
            this.lblImporting.Refresh();
            // Import stays disabled until the text changes and listContents re-enables it, so the
            // same rows are not inserted twice by a second click.
            this.btnImport.Enabled = false;
            // Blocks the UI thread for two seconds with the "imported:" label shown.
            Thread.Sleep(2000);
            
            if (MainForm.UseLastFavouritesFolder)
            {
                // Keeps the folder of the imported file for the next file dialog.
                MainForm.favouritesFolder = Path.GetDirectoryName(this.txbGpxFile.Text);
            }
        }

        /// <summary>
        /// Returns the id of the named category, creating it with p_color when not found; an empty
        /// name is replaced by "No category" first.
        /// </summary>
        private int manageCategory(string p_catName, string p_color)
        {
            // check if there is a name
            if (p_catName == string.Empty)
            {
                p_catName = "No category";
            }
            
            int t_caId = this.getCategoryiD(p_catName);
            
            // getCategoryiD returns 0 when nothing matches, because Convert.ToInt32 turns a null
            // ExecuteScalar result into 0.
            if (t_caId == 0)
            {
                t_caId = this.newCategory(p_catName, p_color);
            }
            
            return t_caId;
        }
        
        private int getCategoryiD(string par_catName)
        {
            int t_caId = 0;
            // SQLite LIKE compares ASCII letters without case, so "parks" finds "Parks"; with
            // several matches ExecuteScalar returns the first row's id.
            string t_command = "SELECT ca_id FROM categories WHERE ca_name LIKE @name;";
            SQLiteCommand t_cmd = new SQLiteCommand(t_command, db_manage.cnLookup);
            t_cmd.Parameters.AddWithValue("@name", par_catName);
            
            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }
            t_caId = Convert.ToInt32(t_cmd.ExecuteScalar());
            
            db_manage.cnLookup.Close();
            return t_caId;
        }

        /// <summary>
        /// Inserts a category with an empty icon file name and reads its id back by name; on any
        /// exception it reports through infoBox.Display and returns 0.
        /// </summary>
        private int newCategory(string p_catName, string p_color)
        {
            int t_caId = 0;
            string t_command = "INSERT INTO categories (ca_name, ca_icon_filename, ca_color) VALUES (@name, '', @color);";
            SQLiteCommand t_cmd = new SQLiteCommand(t_command, db_manage.cnVelmelix);
            t_cmd.Parameters.AddWithValue("@name", p_catName);
            t_cmd.Parameters.AddWithValue("@color", p_color);
            
            try
            {
                if (db_manage.cnVelmelix.State != ConnectionState.Open)
                {
                    db_manage.cnVelmelix.Open();
                }
                t_cmd.ExecuteNonQuery();
                // getCategoryiD opens and closes cnLookup only, so cnVelmelix is still open for
                // the caller.
                t_caId = this.getCategoryiD(p_catName);
            }
            catch
            {
                infoBox.Display("Unable to add a new category", "Error while creating a category");
                t_caId = 0;
            }
            return t_caId;
        }
        
        /// <summary>
        /// Sets the color of the category whose name matches exactly (= rather than LIKE), opening
        /// and closing cnLookup.
        /// </summary>
        private void setCatColor(string p_catName, string p_color)
        {
            // Update category color in db
            string t_command = "UPDATE categories SET ca_color = @color WHERE ca_name = @name;";
            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }
            SQLiteCommand t_cmd = new SQLiteCommand(t_command, db_manage.cnLookup);
            t_cmd.Parameters.AddWithValue("@color", p_color);
            t_cmd.Parameters.AddWithValue("@name", p_catName);
            t_cmd.ExecuteNonQuery();
            
            db_manage.cnLookup.Close();
        }
        
        /// <summary>
        /// Adds the category-favourite link row; it does not open cnVelmelix itself, so the caller
        /// must already have it open.
        /// </summary>
        private void insertxCaFa(int par_faId, int par_caId)
        {
            string t_command = "INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (" + par_caId.ToString() + ", " + par_faId.ToString() + ");";
            SQLiteCommand t_cmd = new SQLiteCommand(t_command, db_manage.cnVelmelix);
            t_cmd.ExecuteNonQuery();
        }

        void ImportFavouritesLoad(object sender, EventArgs e)
        {
            
        }
        
        void TxbGpxFileTextChanged(object sender, EventArgs e)
        {
            // Every change of the path re-parses the file and replaces all rows, dropping any
            // selection changes.
            this.listContents(this.txbGpxFile.Text);
        }
        
        void BtnSelectAllClick(object sender, EventArgs e)
        {
            // Both select buttons touch only the first aantFavs rows, the count from the last
            // parse.
            for (int i=0; i<aantFavs; i++)
            {
                dgvFavourites.Rows[i].Cells["chkSelect"].Value = true;
            }
        }
        
        void BtnSelectNoneClick(object sender, EventArgs e)
        {
            for (int i=0; i<aantFavs; i++)
            {
                dgvFavourites.Rows[i].Cells["chkSelect"].Value = false;
            }
        }
    }
}
