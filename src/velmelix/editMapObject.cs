/*
 * Lists the active map objects from MainForm.MapObjectList in a grid and loads the selected one
 * into controls for name, description, line and fill colour, width, style and name label. Every
 * control change is written straight into that shared list entry. A clone taken once loading is
 * done serves as the baseline: when mapObjectsManage.MapObjectHasChanged reports a difference,
 * SaveObject stores the object before another row is loaded, on Close and on FormClosing. After
 * each change a small preview of the line or filled shape is painted onto the form. The dialog can
 * also delete the object, turn a line into a closed area and back, and copy the points into a new
 * MainForm.TrackList entry. Its owner drives it through the gotoObject and updateTracks delegates
 * and the SelectMapObject and RefreshObject methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using System.Reflection;
using System.Resources;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using velmelix.testForms;
using QuaneLio;
using ValteLor;

namespace velmelix
{
    public class editMapObject : Form
    {
        /// <summary>
        /// The combos are bound to these enums, and the handlers cast their items to MapObject's
        /// enums. SelectedIndex is set from those enums by number, so the members must stay in the
        /// same order as in MapObject.
        /// </summary>
        public enum lineStyles { Solid, Dash, Dot, DashDot, DashDotDot }
        public enum fillStyles { Color, HatchHorizontal, HatchVertical, Hatch45deg, Hatch135deg }

        /// <summary>
        /// Called after a track is built from the current object, with false and the new track's
        /// index in MainForm.TrackList.
        /// </summary>
        public dlgUpdateTracks updateTracks;
        /// <summary>
        /// The grid row loaded last; CellClick compares against it to tell a switch to another row
        /// from a click on the same row.
        /// </summary>
        int previousRowIndex;

        /// <summary>
        /// When set, called each time an object is loaded, with the object's centre, 5.0 and true;
        /// when null, loading does not move anything.
        /// </summary>
        public dlgMapPositon gotoObject;
        /// <summary>
        /// The row count right after each add, used to address the row just appended.
        /// </summary>
        int aantRows;

        /// <summary>
        /// Once a row is loaded, this is the entry from MainForm.MapObjectList itself, not a copy.
        /// </summary>
        public MapObject CurrentMapObject { get; set; }
        /// <summary>
        /// The clone of CurrentMapObject taken at load or save, used as the baseline for change
        /// detection.
        /// </summary>
        MapObject unchangedMapObject { get; set; }
        /// <summary>
        /// A grid row index, not an index into MainForm.MapObjectList; the two differ when inactive
        /// objects are skipped.
        /// </summary>
        int CurrentMapObjectIndex { get; set; }
        /// <summary>
        /// Id of the object the caller asked for, or -1; it also lets that object be listed while
        /// inactive.
        /// </summary>
        public int CurrentMapObjectId {  get; set; }

        int rowIndex = -1;

        public editMapObject()
        {
            // The combo DataSource assignments below need the controls that InitializeComponent
            // creates.
            InitializeComponent();
            // Binding the enum values as items makes SelectedIndex equal the enum's number.
            cmbLineStyle.DataSource = Enum.GetValues(typeof(lineStyles));
            cmbFillStyle.DataSource = Enum.GetValues(typeof(fillStyles));
            // Blank objects give the style and trackbar handlers something to write into until a
            // listed object is loaded.
            CurrentMapObject = new MapObject();
            unchangedMapObject = new MapObject();
            CurrentMapObjectIndex = 0;
            // -1 means no particular object was requested.
            CurrentMapObjectId = -1;
        }
        /// <summary>
        /// Opens the dialog on a given object; the id is set before InitializeComponent so it is in
        /// place when Shown looks it up.
        /// </summary>
        public editMapObject(int p_id)
        {
            CurrentMapObjectId = p_id;
            InitializeComponent();
            cmbLineStyle.DataSource = Enum.GetValues(typeof(lineStyles));
            cmbFillStyle.DataSource = Enum.GetValues(typeof(fillStyles));
            CurrentMapObject = new MapObject();
            unchangedMapObject = new MapObject();
            CurrentMapObjectIndex = 0;
        }

        /// <summary>
        /// Runs once the form is on screen. It applies default control values, fills the grid,
        /// jumps to the requested object if one was given and draws the first preview.
        /// </summary>
        private void editMapObject_Shown(object sender, EventArgs e)
        {
            // These defaults run handlers that write into the blank MapObject from the
            // constructor. Any listed object overwrites them below.
            cmbLineStyle.SelectedIndex = (int)lineStyles.Dot;
            cmbFillStyle.SelectedIndex = (int) fillStyles.Color;

            trkLineWidth.Value = 2;
            pxbLineColor.BackColor = Color.Red;
            pxbFillColor.BackColor = Color.Red;                   
            trkFillTransparency.Value = 32;
            trkFillTransparency.BarColorEnd = pxbFillColor.BackColor;

            // With -1 no row is requested, so the first row is selected and loaded.
            FillDgvMapObjects(-1);

            // The rows must exist before the requested id can be found, so the grid is filled once
            // and then again with that row selected.
            if (CurrentMapObjectId > -1)
            {
                foreach (DataGridViewRow dr in dgvMapObjects.Rows)
                {
                    // The hidden id column links each row to its list entry.
                    if (Convert.ToInt32(dr.Cells["id"].Value) == CurrentMapObjectId)
                    {
                        // Scrolls the row into view before the refill selects and loads it.
                        dgvMapObjects.FirstDisplayedScrollingRowIndex = dr.Index;
                        this.FillDgvMapObjects(dr.Index);
                        break;
                    }

                }
            }

            refreshExample();
        }

        /// <summary>
        /// Rebuilds the grid from MainForm.MapObjectList, selects p_selectedIndex when it is a
        /// valid row and loads the selected row into the controls. When the list holds objects but
        /// none is active or requested, no row is added, nothing is loaded and CurrentMapObject
        /// keeps its previous value.
        /// </summary>
        public void FillDgvMapObjects(int p_selectedIndex)
        {

            dgvMapObjects.Rows.Clear();
            // Counts every entry, inactive ones included, so the empty check only triggers for a
            // list with no entries at all.
            int count = MainForm.MapObjectList.Count;
            if (count == 0)
            {
                ValteLor.infoBox.Display("No objects to edit");
                // Controls are set for whatever CurrentMapObject held before, which is the blank
                // object if nothing was loaded yet.
                setControlsState();
                return;
            }

            foreach (MapObject mapObject in MainForm.MapObjectList)
            {
                // Inactive objects are listed only when they are the one the dialog was opened
                // for.
                if (mapObject.Active || (CurrentMapObjectId > -1 && mapObject.Id == CurrentMapObjectId))
                {
                    // A blank row is appended and then filled through its index, which is the
                    // current count minus one.
                    dgvMapObjects.Rows.Add(new DataGridViewRow());
                    aantRows = dgvMapObjects.Rows.Count;
                    dgvMapObjects.Rows[aantRows - 1].Cells["name"].Value = mapObject.Name;
                    dgvMapObjects.Rows[aantRows - 1].Cells["name"].ReadOnly = true;
                    dgvMapObjects.Rows[aantRows - 1].Cells["id"].Value = mapObject.Id;
                    if (CurrentMapObjectId > -1 && mapObject.Id == CurrentMapObjectId)
                    {
                        rowIndex = aantRows - 1;
                    }

                }
            }

            if (dgvMapObjects.Rows.Count > 0)
            {
                if (p_selectedIndex > -1 && p_selectedIndex < dgvMapObjects.Rows.Count)
                {
                    // Clears the selection of the first row so only the requested row stays
                    // selected for SelectedRows[0] below.
                    dgvMapObjects.Rows[0].Selected = false;
                    CurrentMapObjectIndex = p_selectedIndex;
                    dgvMapObjects.Rows[p_selectedIndex].Selected = true;
                    dgvMapObjects.FirstDisplayedScrollingRowIndex = CurrentMapObjectIndex;
                }
                else
                {
                    // Without a valid request, the previous index is reused while it still fits;
                    // otherwise the first row is used.
                    if (CurrentMapObjectIndex < dgvMapObjects.Rows.Count)
                        dgvMapObjects.Rows[CurrentMapObjectIndex].Selected = true;
                    else
                        dgvMapObjects.Rows[0].Selected = true;
                }

                // Loads the row that ended up selected, which also takes a fresh snapshot.
                setSelectedObjectProperties(dgvMapObjects.SelectedRows[0].Index);
            }

            dgvMapObjects.Refresh();
        }
        /// <summary>
        /// Handles a click on a grid row. It saves pending edits of the object being left and then
        /// loads the clicked row.
        /// </summary>
        private void dgvMapObjects_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Pending edits are saved before another row is loaded. Clicking the row already shown
            // keeps them unsaved.
            if (e.RowIndex != previousRowIndex && mapObjectsManage.MapObjectHasChanged(CurrentMapObject, unchangedMapObject))
            {
                // SaveObject rebuilds the grid, so the clicked row index is applied to the rebuilt
                // rows.
                SaveObject();
            }

            // Column and row headers are hidden, so the click comes from a data row.
            CurrentMapObjectIndex = e.RowIndex;

            setSelectedObjectProperties(CurrentMapObjectIndex);

            previousRowIndex = CurrentMapObjectIndex;
        }


        /// <summary>
        /// Loads a grid row: it finds the matching list entry, copies its properties into the
        /// controls, takes the snapshot, notifies the owner and updates control visibility.
        /// </summary>
        private void setSelectedObjectProperties(int p_index)
        {
            CurrentMapObjectIndex = p_index;
            previousRowIndex = CurrentMapObjectIndex;
            // p_index is a grid row; the entry in MainForm.MapObjectList is found by that row's id.
            // CurrentMapObject is that list entry itself, so every handler edits the listed object
            // directly; saving only persists it.
            int rowId = Convert.ToInt32(dgvMapObjects.Rows[CurrentMapObjectIndex].Cells["id"].Value);
            // First throws when no entry has the id, so every grid row must come from the current
            // list.
            CurrentMapObject = MainForm.MapObjectList.First(o => o.Id == rowId);

            chkShowNameLabel.Checked = CurrentMapObject.ShowNameLabel;
            chkShowNameLabel.Refresh();
            chkLabelOnStem.Checked = CurrentMapObject.LabelOnStem;
            chkLabelOnStem.Refresh();

            // An unset label position falls back to the first point of the shape.
            if (CurrentMapObject.LabelPosition == PointLatLng.Empty)
            {
                // Points must hold at least one point here, otherwise indexing throws.
                CurrentMapObject.LabelPosition = CurrentMapObject.Points[0];
            }
            // Any type other than area, isoline or circle is rewritten to "line". This happens
            // before the snapshot below, so it does not count as a change.
            if (CurrentMapObject.Type == "area" || CurrentMapObject.Type == "isoline" || CurrentMapObject.Type == "circle")
            {
                btnPolyToggle.Text = "Convert to line";
            }
            else
            {
                CurrentMapObject.Type = "line";
                btnPolyToggle.Text = "Convert to area";
            }
            txbName.Text = CurrentMapObject.Name;
            txbDescription.Text = CurrentMapObject.Description;
            // LineColor is kept as an HTML colour string and converted for the colour box.
            pxbLineColor.BackColor = general.makeColorFromHTML(CurrentMapObject.LineColor, Color.Red);

            // FillColor carries alpha. The colour box gets the opaque RGB and the trackbar gets
            // the alpha, for example alpha 32 sets the trackbar to 32.
            Color tempColor = general.makeColorFromHTML(CurrentMapObject.FillColor, Color.Blue);
            pxbFillColor.BackColor = System.Drawing.Color.FromArgb(tempColor.R, tempColor.G, tempColor.B);
            trkFillTransparency.Value = tempColor.A;
            trkFillTransparency.BarColorEnd = pxbFillColor.BackColor;
            trkFillTransparency.Refresh();

            // The trackbar's handler writes the same value back into LineWidth.
            trkLineWidth.Value = CurrentMapObject.LineWidth;
            // Setting SelectedIndex fires the combo handler, which writes LineStyle back and
            // redraws the preview.
            cmbLineStyle.SelectedIndex = (int)CurrentMapObject.LineStyle;
            cmbFillStyle.SelectedIndex = (int)CurrentMapObject.FillStyle;

            lblObjectType.Text = CurrentMapObject.Type;

            // The snapshot is taken only after every control has been loaded. The combo and
            // trackbar handlers fire during loading and write into CurrentMapObject, so taking it
            // earlier would make a freshly selected object look edited.
            unchangedMapObject = CurrentMapObject.MapObjectClone();

            if (gotoObject != null && CurrentMapObject != null)
            {
                // Asks the owner to move to the loaded object.
                gotoObject(CurrentMapObject.CenterPosition, 5.0, true);
            }

            // Control visibility must follow the Type normalised above.
            setControlsState();
        }

        /// <summary>
        /// Shows or hides controls by object type: lines get no fill controls, while area, isoline
        /// and circle get all of them.
        /// </summary>
        private void setControlsState()
        {
            // Types other than these four leave control visibility unchanged.
            switch (CurrentMapObject.Type)
            {
                case "line":
                    lblLineColor.Visible = true;
                    lblFillColor.Visible = false;
                    pxbFillColor.Visible = false;
                    lblFillTransparency.Visible = false;
                    trkFillTransparency.Visible = false;
                    btnPolyToggle.Visible = true;
                    // The label-on-stem switch only appears while the name label is on.
                    chkLabelOnStem.Visible = chkShowNameLabel.Checked;	
                    // The line colour, width and style controls stay available for lines.
                    pxbLineColor.Visible = true;
                    lblLineWidth.Visible = true;
                    trkLineWidth.Visible = true;
                    lblLineStyle.Visible = true;
                    cmbLineStyle.Visible = true;
                    lblFillStyle.Visible = false;
                    cmbFillStyle.Visible = false;
                    lblExample.Visible = true;
                    break;
                case "area":
                case "isoline":
                case "circle":
                    // Closed shapes also show the fill colour, transparency and fill style.
                    lblLineColor.Visible = true;
                    btnPolyToggle.Visible = true;
                    chkLabelOnStem.Visible = chkShowNameLabel.Checked;
                    pxbLineColor.Visible = true;
                    pxbFillColor.Visible = true;
                    lblFillColor.Visible = true;
                    lblLineWidth.Visible = true;
                    trkLineWidth.Visible = true;
                    lblLineStyle.Visible = true;
                    cmbLineStyle.Visible = true;
                    lblFillTransparency.Visible = true;
                    trkFillTransparency.Visible = true;
                    lblFillStyle.Visible = true;
                    cmbFillStyle.Visible = true;
                    lblExample.Visible = true;
                    break;
            }

        }
        /// <summary>
        /// Paints the preview of the current styles onto the form: a resource bitmap as background,
        /// then an ellipse for closed shapes or a diagonal line otherwise.
        /// </summary>
        private void refreshExample()
        {
            if (CurrentMapObject == null)
                return;
            
            // The preview is drawn straight onto the form outside Paint. Each property change and
            // ResizeEnd redraws it.
            Graphics g = this.CreateGraphics();
           
            // A 120 by 90 box is placed 25 px below the transparency label.
            // editMapObject_ResizeBegin clears the same rectangle, so the two must stay equal.
            Rectangle r = new Rectangle(lblFillTransparency.Left, lblFillTransparency.Top + 25, 120, 90);
            // Wipes the previous preview before the new one is drawn over it.
            g.FillRectangle(new SolidBrush(this.BackColor), r);

            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            string n = thisExe.GetName().Name + ".Properties.Resources";
            // The manager is built from the executing assembly's name, so the bitmap must live in
            // that assembly's Properties.Resources.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(n, thisExe);
            // A bitmap from the assembly resources is drawn behind the shape so fill transparency
            // shows against an image.
            System.Drawing.Bitmap img = ((System.Drawing.Bitmap)(resources.GetObject("vreeland")));
            g.DrawImage(img, r);

            // The sample shape is inset 15 px left and top, 25 px right and bottom. With the label
            // at (89, 374) the box is at (89, 399), giving a shape at (104, 414) sized 80 by 50.
            Rectangle exampleObject = new Rectangle(r.Left + 15, r.Top+15, r.Width-40, r.Height-40);

            // The line style is cast to DashStyle by number. The local order Solid, Dash, Dot,
            // DashDot, DashDotDot matches DashStyle 0 to 4.
            Pen pen = general.MakePen(pxbLineColor.BackColor, CurrentMapObject.LineWidth, (DashStyle)CurrentMapObject.LineStyle, DashCap.Round);

            // new HatchStyle() is value 0, HatchStyle.Horizontal; it stays so when FillStyle
            // matches none of the cases.
            HatchStyle hstyle = new HatchStyle();
            Brush brush;
            // Solid versus hatch is read from the combo, but the hatch kind is read from
            // FillStyle. The combo handler keeps the two in step.
            if (Convert.ToInt32(cmbFillStyle.SelectedIndex) == (int)MapObject.fillStyles.Color)
            {
                // The trackbar value, 0 to 200, becomes the alpha of the fill.
                brush = new SolidBrush(Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor));
            }
            else
            {
                switch (CurrentMapObject.FillStyle)
                {
                    case MapObject.fillStyles.HatchHorizontal:
                        hstyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
                        break;
                    case MapObject.fillStyles.HatchVertical:
                        hstyle = System.Drawing.Drawing2D.HatchStyle.Vertical;
                        break;
                    case MapObject.fillStyles.Hatch45deg:
                        // Hatch45deg is drawn as BackwardDiagonal and Hatch135deg as
                        // ForwardDiagonal.
                        hstyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
                        break;
                    case MapObject.fillStyles.Hatch135deg:
                        hstyle = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
                        break;
                }
                // The hatch background is transparent, so the image shows between the lines.
                brush = new HatchBrush(hstyle, Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor), Color.Transparent);
            }

            if (CurrentMapObject.Type == "area" || CurrentMapObject.Type == "isoline" || CurrentMapObject.Type == "circle")
            {
                
                // Every closed type, circle or not, is previewed as the same ellipse.
                g.FillEllipse(brush, exampleObject);
                // A width of 0, the trackbar minimum, draws the fill without an outline.
                if (CurrentMapObject.LineWidth > 0)
                    g.DrawEllipse(pen, exampleObject);
            }
            else
            {
                // Line types get one diagonal from the top-left to the bottom-right corner of the
                // sample rectangle.
                if(CurrentMapObject.LineWidth > 0) 
                    g.DrawLine(pen, exampleObject.Left, exampleObject.Top, exampleObject.Right, exampleObject.Bottom);
            }
            // The Graphics came from CreateGraphics, so it is released here once drawing is done.
            g.Dispose();
        }

        /// <summary>
        /// Handles the Close button: it saves pending edits first and then closes the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Pending edits are saved here; editMapObject_FormClosing saves them for other ways of closing.
            if (mapObjectsManage.MapObjectHasChanged(CurrentMapObject, unchangedMapObject))
            {
                SaveObject();
            }
            // SaveObject has taken a new snapshot, so the FormClosing check that follows compares
            // against the saved state.
            Close();
        }

        /// <summary>
        /// Stores CurrentMapObject through mapObjectsManage.editObject. On success it updates the
        /// map, rebuilds the grid and resets the baseline; on failure it shows a toast and keeps
        /// the edits.
        /// </summary>
        private void SaveObject()
        {
            // Saving always marks the object active, so an inactive object shown because it was
            // requested becomes active.
            CurrentMapObject.Active = true;
            int addResult = mapObjectsManage.editObject(CurrentMapObject);
            // A result above 0 counts as stored. Refilling the grid then reselects the row and
            // takes a new snapshot as the unchanged baseline.
            if (addResult > 0)
            {
                // The list index is looked up by reference, which works because CurrentMapObject
                // is the list entry itself. Delete calls the same method with true.
                mapObjectsManage.RefreshMapObject(false, CurrentMapObject, MainForm.MapObjectList.IndexOf(CurrentMapObject));
                dgvMapObjects.Rows[CurrentMapObjectIndex].Cells["name"].Value = CurrentMapObject.Name;
                this.FillDgvMapObjects(CurrentMapObjectIndex);
                // The refill has loaded and selected the row; this only removes the highlight, and
                // the object stays loaded.
                this.dgvMapObjects.ClearSelection();
            }
            else
            {
                ValteLor.Toast.Show("Could not save map object", 2000);
            }
        }
        /// <summary>
        /// Handles a new line style choice: it copies it into the object and redraws the preview.
        /// </summary>
        private void cmbLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check matters because binding DataSource in the constructor fires this
            // handler before CurrentMapObject is assigned.
            if (CurrentMapObject != null)
                CurrentMapObject.LineStyle = (MapObject.lineStyles)cmbLineStyle.SelectedItem;
            refreshExample();
        }

        private void cmbFillStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same null check applies for the fill combo during construction.
            if (CurrentMapObject != null)
                CurrentMapObject.FillStyle = (MapObject.fillStyles)cmbFillStyle.SelectedItem;
            refreshExample();
        }

        /// <summary>
        /// Opens the colour picker for the line colour. The box shows NewFinalColor while the
        /// object stores NewHTMLColor.
        /// </summary>
        private void lineColor_Click(object sender, EventArgs e)
        {
            ValteLor.RoColourPicker getNewKleur = new ValteLor.RoColourPicker(pxbLineColor.BackColor, true, false);
            getNewKleur.ShowDialog();
            pxbLineColor.BackColor = getNewKleur.NewFinalColor;
            CurrentMapObject.LineColor = getNewKleur.NewHTMLColor;
            refreshExample();
        }

        /// <summary>
        /// Opens the colour picker for the fill colour, then rebuilds FillColor from the new RGB
        /// and the current transparency value.
        /// </summary>
        private void pxbFillColor_Click(object sender, EventArgs e)
        {
            ValteLor.RoColourPicker getNewKleur = new ValteLor.RoColourPicker(pxbFillColor.BackColor, true, false);
            getNewKleur.ShowDialog();
            pxbFillColor.BackColor = getNewKleur.NewFinalColor;
            // The fill is stored with the trackbar value as alpha. The trackbar runs 0 to 200, so
            // the stored alpha is at most 200 of 255.
            CurrentMapObject.FillColor = general.makeHtmlFromColor(Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor), true);
            // The trackbar's gradient ends in the fill colour, so the bar shows how strong the
            // fill will look.
            trkFillTransparency.BarColorEnd = pxbFillColor.BackColor;
            trkFillTransparency.Refresh();
            refreshExample();
        }

        /// <summary>
        /// The trackbar runs 0 to 12, and 0 stops the preview from drawing an outline or line.
        /// </summary>
        private void trkLineWidth_TextChanged(object sender, EventArgs e)
        {
            CurrentMapObject.LineWidth = trkLineWidth.Value;
            refreshExample();
        }

        /// <summary>
        /// Same update as on TextChanged, so the fill alpha follows the trackbar by either event.
        /// </summary>
        private void trkFillTransparency_Click(object sender, EventArgs e)
        {
            CurrentMapObject.FillColor = general.makeHtmlFromColor(Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor), true);
            refreshExample();
        }

        private void trkFillTransparency_TextChanged(object sender, EventArgs e)
        {
            CurrentMapObject.FillColor = general.makeHtmlFromColor(Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor), true);
            refreshExample();
        }

        /// <summary>
        /// Each keystroke edits the list entry; the grid's name cell changes only after a save.
        /// </summary>
        private void txbName_TextChanged(object sender, EventArgs e)
        {
            CurrentMapObject.Name = txbName.Text;
        }

        private void txbDescription_TextChanged(object sender, EventArgs e)
        {
            // Description edits also count toward MapObjectHasChanged.
            CurrentMapObject.Description = txbDescription.Text;
        }

        /// <summary>
        /// Deletes the current object after a Yes/No prompt. It removes it from storage, the map
        /// and MainForm.MapObjectList, then selects a neighbouring row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With an empty grid, CurrentMapObject is not a listed object, so nothing is deleted.
            if (dgvMapObjects.Rows.Count == 0)
                return;
            string objectName = CurrentMapObject.Name;
            DialogResult dr = ValteLor.infoBox.Display("Do you want to delete map object:\n" + objectName + "?", "",
                "Yes", DialogResult.Yes, "No", DialogResult.No, 2);

            // Only No stops here; any other result goes on to delete.
            if (dr == DialogResult.No)
                return;
            
            //remember count of rows before delete and index of selected row...
            int deleteIndex = CurrentMapObjectIndex;
            int count = dgvMapObjects.Rows.Count;
            // The object is removed from the store first, then from the map and the list.
            mapObjectsManage.deleteObject(CurrentMapObject.Id);
            // The list index is taken before Remove, while the entry is still in the list.
            mapObjectsManage.RefreshMapObject(true, CurrentMapObject, MainForm.MapObjectList.IndexOf(CurrentMapObject));
            // CurrentMapObject still points to the removed entry until the refill below loads
            // another row.
            MainForm.MapObjectList.Remove(CurrentMapObject);

            // Keeps the position so the following object moves into the deleted one's row. When
            // the last row is deleted it steps back one: 5 rows, delete row 4, select row 3.
            // Deleting the only row gives 0.
            if (count > 1 && deleteIndex < count - 1)
                CurrentMapObjectIndex = deleteIndex;
            else
            {
                // Steps back from the last row, or stays at 0 when the only row is gone.
                if (deleteIndex > 0)
                    CurrentMapObjectIndex--;
                else
                    CurrentMapObjectIndex = 0;
            }

            // With the list now empty, this shows "No objects to edit" and adds no rows.
            FillDgvMapObjects(CurrentMapObjectIndex);

        }

        /// <summary>
        /// Turns a line into an area by closing its ring, or turns a closed shape back into a line,
        /// then updates the controls and the preview.
        /// </summary>
        private void btnPolyToggle_Click(object sender, EventArgs e)
        {
            if (CurrentMapObject.Type == "line")
            {
                // A line becomes an area by appending a copy of its first point, closing the ring.
                // The else branch removes that last point again.
                CurrentMapObject.Points.Add(new PointLatLng(CurrentMapObject.Points[0].Lat, CurrentMapObject.Points[0].Lng));
                CurrentMapObject.Type = "area";
                lblObjectType.Text = CurrentMapObject.Type;
                btnPolyToggle.Text = "Convert area to line";
            }
            else
            {
                // Isoline and circle objects also land here and lose their last point when they
                // become lines; an empty Points list makes RemoveAt throw.
                CurrentMapObject.Points.RemoveAt(CurrentMapObject.Points.Count - 1);
                CurrentMapObject.Type = "line";
                lblObjectType.Text = CurrentMapObject.Type;
                btnPolyToggle.Text = "Convert line to area";
            }
            // Visibility must follow the new type, for example to show the fill controls for an
            // area.
            setControlsState();
            refreshExample();
        }

        /// <summary>
        /// Rebuilds the grid from the current list and keeps the previous row if it still exists.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillDgvMapObjects(-1);
        }

        /// <summary>
        /// Handles every way of closing the form and saves pending edits on the way out.
        /// </summary>
        private void editMapObject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The row check keeps the blank object from the constructor from being saved when
            // nothing is listed.
            if (dgvMapObjects.Rows.Count > 0 && mapObjectsManage.MapObjectHasChanged(CurrentMapObject, unchangedMapObject))
            {
                SaveObject();
            }
        }

        /// <summary>
        /// Copies the switch state into ShowNameLabel. The stem option is shown only while the name
        /// label is on.
        /// </summary>
        private void chkShowNameLabel_Click(object sender, EventArgs e)
        {
            // Falls back to the centre if no label position was set.
            if (CurrentMapObject.LabelPosition == PointLatLng.Empty)
                CurrentMapObject.LabelPosition = CurrentMapObject.CenterPosition;
            chkLabelOnStem.Visible = chkShowNameLabel.Checked;
            CurrentMapObject.ShowNameLabel = chkShowNameLabel.Checked;
        }

        private void chkLabelOnStem_Click(object sender, EventArgs e)
        {
            // Stored as is; the switch is only visible while the name label is shown.
            CurrentMapObject.LabelOnStem = chkLabelOnStem.Checked;
        }


        /// <summary>
        /// The preview is not part of Paint, so it is drawn again once the resize ends at the
        /// label's new place.
        /// </summary>
        private void editMapObject_ResizeEnd(object sender, EventArgs e)
        {
            refreshExample();
        }

        /// <summary>
        /// Blanks the preview rectangle at its current spot before the bottom-anchored controls
        /// move during the resize.
        /// </summary>
        private void editMapObject_ResizeBegin(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            
            Rectangle r = new Rectangle(lblFillTransparency.Left, lblFillTransparency.Top + 25, 120, 90);
            g.FillRectangle(new SolidBrush(this.BackColor), r);           
        }

        /// <summary>
        /// Shows a fixed help text about object labels.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            ValteLor.infoBox.Display("Map object labels are text labels placed at the center of a map object,\nbut you can move the label by dragging it with the mouse while pressing the "
                +"<Control> key\nIf your map object has a long name, you can abbreviate the label text by typing \nan underscore in the object name. Only the text left of this sign will be shown."
                +"If a label covers a small object, use the option 'label on stem'.", "Object labels");
        }
        /// <summary>
        /// Keeps the edited object's label position in step for the matching id; other ids are
        /// ignored.
        /// </summary>
        public void RefreshObject(int p_id, PointLatLng p_position)
        {
            // Only the loaded object is updated; the change is saved later through the usual
            // change check.
            if(CurrentMapObject.Id == p_id)
                CurrentMapObject.LabelPosition = p_position;
        }

        /// <summary>
        /// The grid row holding the id is selected. When the id is absent nothing
        /// changes.
        /// </summary>
        public void SelectMapObject(int p_id)
        {
            //select in datagrid and set to current map object
            int count = dgvMapObjects.Rows.Count;
            // -1 means no row holds the id.
            int idToFind = -1;
            for(int i = 0; i < count; i++)
            {
                if(Convert.ToInt32(dgvMapObjects.Rows[i].Cells["id"].Value) == p_id)
                {
                    idToFind = i;
                    break;
                }
            }
            if(idToFind > -1)
            {
                dgvMapObjects.Rows[idToFind].Selected = true;
                // Loading the row also moves the map to it through gotoObject.
                setSelectedObjectProperties(idToFind);
            }
        }

        /// <summary>
        /// The dialog is TopMost and not in the taskbar, so it is raised whenever the pointer
        /// enters it.
        /// </summary>
        private void editMapObject_MouseEnter(object sender, EventArgs e)
        {
            // The other MouseEnter handlers below do the same for their controls, because child
            // controls take mouse entry from the form.
            this.BringToFront();
        }

        private void cmbSource_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }
        private void txbName_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void txbDescription_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void dgvMapObjects_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Handles the Convert to track button: it builds a track from the current object's points
        /// and adds it to MainForm.TrackList.
        /// </summary>
        private void BtnConvertToTrack_Click(object sender, EventArgs e)
        {
            Track track = MakeTrackFromMapobject(CurrentMapObject.Points, CurrentMapObject.Name);
            if (track == null)
                return;
            // The track is added before updateTracks is called, so Count - 1 is the index the
            // track was given.
            MainForm.TrackList.Add(track);
            updateTracks(false, MainForm.TrackList.Count - 1);
        }

        /// <summary>
        /// Returns null when there are fewer than two points.
        /// </summary>
        private Track MakeTrackFromMapobject(List<PointLatLng> p_points, string p_name)
        {
            // Builds a track from a copy of each map point; the map object itself is left
            // unchanged.
            List<TrackPoint> trackPoints = new List<TrackPoint>();
            int count = p_points.Count;
            if (count < 2)
                return null;

            // The new track's index is the current count, which is the slot Add gives it: with 3
            // tracks it becomes index 3, matching Count - 1 after the add.
            int aantalTracks = MainForm.TrackList.Count;

            for (int i = 0; i < count; i++)
            {
                // Each point gets a graphic from MakeGraphic.trackpoint("normal").
                TrackPoint pointToAdd = new TrackPoint(p_points[i], MakeGraphic.trackpoint("normal"));
                // Sequence numbers run from 0 to count - 1 in point order.
                pointToAdd.sequenceNr = i;
                pointToAdd.trackIndex = aantalTracks;
                // Map shapes carry no elevation or time, so these get 0 and an empty string.
                pointToAdd.elevation = 0;
                pointToAdd.time = "";

                trackPoints.Add(pointToAdd);
            }

            // The track takes the object's name and an empty string as its third argument.
            Track track = new Track(trackPoints, p_name, "");
            track.Index = aantalTracks;

            return track;
        }

        /// <summary>
        /// Holds designer components and is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and places the controls and wires every handler used above. It sets the trackbar
        /// ranges the code relies on (line width 0 to 12, fill transparency 0 to 200) and makes the
        /// form TopMost, off the taskbar and placed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editMapObject));
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.txbDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLineStyle = new System.Windows.Forms.ComboBox();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.lblLineStyle = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.lblFillColor = new System.Windows.Forms.Label();
            this.pxbFillColor = new System.Windows.Forms.PictureBox();
            this.pxbLineColor = new System.Windows.Forms.PictureBox();
            this.lblObjectType = new System.Windows.Forms.Label();
            this.lblFillTransparency = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbFillStyle = new System.Windows.Forms.ComboBox();
            this.lblFillStyle = new System.Windows.Forms.Label();
            this.dgvMapObjects = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnInfo = new QuaneLio.FendaBex();
            this.chkLabelOnStem = new testForms.RoSwitch();
            this.chkShowNameLabel = new testForms.RoSwitch();
            this.btnRefresh = new QuaneLio.FendaBex();
            this.btnPolyToggle = new QuaneLio.FendaBex();
            this.btnDelete = new QuaneLio.FendaBex();
            this.trkLineWidth = new QuaneLio.RoTrackbar();
            this.trkFillTransparency = new QuaneLio.RoTrackbar();
            this.btnClose = new QuaneLio.FendaBex();
            this.btnConvertToTrack = new QuaneLio.FendaBex();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFillColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 170);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // txbName
            // 
            this.txbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbName.Location = new System.Drawing.Point(5, 186);
            this.txbName.Multiline = true;
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(253, 46);
            this.txbName.TabIndex = 1;
            this.txbName.TextChanged += new System.EventHandler(this.txbName_TextChanged);
            this.txbName.MouseEnter += new System.EventHandler(this.txbName_MouseEnter);
            // 
            // txbDescription
            // 
            this.txbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDescription.Location = new System.Drawing.Point(5, 263);
            this.txbDescription.Multiline = true;
            this.txbDescription.Name = "txbDescription";
            this.txbDescription.Size = new System.Drawing.Size(375, 55);
            this.txbDescription.TabIndex = 3;
            this.txbDescription.TextChanged += new System.EventHandler(this.txbDescription_TextChanged);
            this.txbDescription.MouseEnter += new System.EventHandler(this.txbDescription_MouseEnter);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 247);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Description";
            // 
            // cmbLineStyle
            // 
            this.cmbLineStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbLineStyle.BackColor = System.Drawing.Color.White;
            this.cmbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLineStyle.FormattingEnabled = true;
            this.cmbLineStyle.Items.AddRange(new object[] {
            "Dashed",
            "Dotted",
            "etc.",
            "Solid"});
            this.cmbLineStyle.Location = new System.Drawing.Point(306, 331);
            this.cmbLineStyle.Name = "cmbLineStyle";
            this.cmbLineStyle.Size = new System.Drawing.Size(72, 21);
            this.cmbLineStyle.TabIndex = 183;
            this.cmbLineStyle.SelectedIndexChanged += new System.EventHandler(this.cmbLineStyle_SelectedIndexChanged);
            // 
            // lblLineColor
            // 
            this.lblLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(2, 334);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(53, 13);
            this.lblLineColor.TabIndex = 177;
            this.lblLineColor.Text = "Line color";
            // 
            // lblLineStyle
            // 
            this.lblLineStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLineStyle.AutoSize = true;
            this.lblLineStyle.Location = new System.Drawing.Point(251, 334);
            this.lblLineStyle.Name = "lblLineStyle";
            this.lblLineStyle.Size = new System.Drawing.Size(51, 13);
            this.lblLineStyle.TabIndex = 172;
            this.lblLineStyle.Text = "Line style";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(116, 334);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(55, 13);
            this.lblLineWidth.TabIndex = 171;
            this.lblLineWidth.Text = "Line width";
            // 
            // lblFillColor
            // 
            this.lblFillColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFillColor.AutoSize = true;
            this.lblFillColor.Location = new System.Drawing.Point(10, 376);
            this.lblFillColor.Name = "lblFillColor";
            this.lblFillColor.Size = new System.Drawing.Size(45, 13);
            this.lblFillColor.TabIndex = 170;
            this.lblFillColor.Text = "Fill color";
            // 
            // pxbFillColor
            // 
            this.pxbFillColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pxbFillColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbFillColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbFillColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbFillColor.Location = new System.Drawing.Point(61, 369);
            this.pxbFillColor.Name = "pxbFillColor";
            this.pxbFillColor.Size = new System.Drawing.Size(24, 24);
            this.pxbFillColor.TabIndex = 169;
            this.pxbFillColor.TabStop = false;
            this.pxbFillColor.Click += new System.EventHandler(this.pxbFillColor_Click);
            // 
            // pxbLineColor
            // 
            this.pxbLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pxbLineColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbLineColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbLineColor.Location = new System.Drawing.Point(61, 329);
            this.pxbLineColor.Name = "pxbLineColor";
            this.pxbLineColor.Size = new System.Drawing.Size(24, 24);
            this.pxbLineColor.TabIndex = 168;
            this.pxbLineColor.TabStop = false;
            this.pxbLineColor.Click += new System.EventHandler(this.lineColor_Click);
            // 
            // lblObjectType
            // 
            this.lblObjectType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblObjectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectType.Location = new System.Drawing.Point(42, 148);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new System.Drawing.Size(48, 23);
            this.lblObjectType.TabIndex = 184;
            this.lblObjectType.Text = "Line";
            // 
            // lblFillTransparency
            // 
            this.lblFillTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFillTransparency.AutoSize = true;
            this.lblFillTransparency.Location = new System.Drawing.Point(89, 374);
            this.lblFillTransparency.Name = "lblFillTransparency";
            this.lblFillTransparency.Size = new System.Drawing.Size(83, 13);
            this.lblFillTransparency.TabIndex = 189;
            this.lblFillTransparency.Text = "Fill transparency";
            // 
            // lblExample
            // 
            this.lblExample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExample.AutoSize = true;
            this.lblExample.Location = new System.Drawing.Point(31, 428);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(47, 13);
            this.lblExample.TabIndex = 192;
            this.lblExample.Text = "Example";
            // 
            // lblType
            // 
            this.lblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(4, 149);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 197;
            this.lblType.Text = "Type:";
            // 
            // cmbFillStyle
            // 
            this.cmbFillStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFillStyle.BackColor = System.Drawing.Color.White;
            this.cmbFillStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbFillStyle.FormattingEnabled = true;
            this.cmbFillStyle.Items.AddRange(new object[] {
            "Dashed",
            "Dotted",
            "etc.",
            "Solid"});
            this.cmbFillStyle.Location = new System.Drawing.Point(306, 376);
            this.cmbFillStyle.Name = "cmbFillStyle";
            this.cmbFillStyle.Size = new System.Drawing.Size(72, 21);
            this.cmbFillStyle.TabIndex = 202;
            this.cmbFillStyle.SelectedIndexChanged += new System.EventHandler(this.cmbFillStyle_SelectedIndexChanged);
            // 
            // lblFillStyle
            // 
            this.lblFillStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFillStyle.AutoSize = true;
            this.lblFillStyle.Location = new System.Drawing.Point(251, 379);
            this.lblFillStyle.Name = "lblFillStyle";
            this.lblFillStyle.Size = new System.Drawing.Size(43, 13);
            this.lblFillStyle.TabIndex = 201;
            this.lblFillStyle.Text = "Fill style";
            // 
            // dgvMapObjects
            // 
            this.dgvMapObjects.AllowUserToAddRows = false;
            this.dgvMapObjects.AllowUserToDeleteRows = false;
            this.dgvMapObjects.AllowUserToResizeColumns = false;
            this.dgvMapObjects.AllowUserToResizeRows = false;
            this.dgvMapObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMapObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMapObjects.ColumnHeadersVisible = false;
            this.dgvMapObjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.id});
            this.dgvMapObjects.Location = new System.Drawing.Point(5, 4);
            this.dgvMapObjects.Name = "dgvMapObjects";
            this.dgvMapObjects.ReadOnly = true;
            this.dgvMapObjects.RowHeadersVisible = false;
            this.dgvMapObjects.RowTemplate.Height = 20;
            this.dgvMapObjects.RowTemplate.ReadOnly = true;
            this.dgvMapObjects.Size = new System.Drawing.Size(289, 135);
            this.dgvMapObjects.TabIndex = 206;
            this.dgvMapObjects.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMapObjects_CellClick);
            this.dgvMapObjects.MouseEnter += new System.EventHandler(this.dgvMapObjects_MouseEnter);
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // id
            // 
            this.id.HeaderText = "Id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInfo.AutoSizeFont = false;
            this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
            this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInfo.BackImageScale = 90F;
            this.btnInfo.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInfo.BorderWidth = 2;
            this.btnInfo.CornerRadius = 4;
            this.btnInfo.FocussedBackColor = System.Drawing.Color.Gray;
            this.btnInfo.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnInfo.FocussedBorderWidth = 2;
            this.btnInfo.Location = new System.Drawing.Point(77, 232);
            this.btnInfo.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInfo.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.btnInfo.MouseOverBorderWidth = 2;
            this.btnInfo.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(24, 24);
            this.btnInfo.Style = QuaneLio.FendaBex.Styles.Ellipse;
            this.btnInfo.TabIndex = 205;
            this.btnInfo.TemplateButton = null;
            this.btnInfo.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnInfo.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnInfo.Transparency = 255;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // chkLabelOnStem
            // 
            this.chkLabelOnStem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLabelOnStem.BackColor = System.Drawing.Color.Gainsboro;
            this.chkLabelOnStem.Checked = false;
            this.chkLabelOnStem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLabelOnStem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkLabelOnStem.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkLabelOnStem.IrisWidth = 1;
            this.chkLabelOnStem.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkLabelOnStem.KeyholeBorderWidth = 1;
            this.chkLabelOnStem.KeyholeColor = System.Drawing.Color.White;
            this.chkLabelOnStem.KeyholeGap = 1;
            this.chkLabelOnStem.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkLabelOnStem.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkLabelOnStem.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkLabelOnStem.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkLabelOnStem.Location = new System.Drawing.Point(277, 235);
            this.chkLabelOnStem.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkLabelOnStem.Name = "chkLabelOnStem";
            this.chkLabelOnStem.Size = new System.Drawing.Size(112, 18);
            this.chkLabelOnStem.SlideRatio = 0.7D;
            this.chkLabelOnStem.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkLabelOnStem.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkLabelOnStem.SwitchBorderWidth = 0;
            this.chkLabelOnStem.TabIndex = 204;
            this.chkLabelOnStem.TemplateSwitch = null;
            this.chkLabelOnStem.Text = "Label on stem";
            this.chkLabelOnStem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkLabelOnStem.UseVisualStyleBackColor = false;
            this.chkLabelOnStem.Click += new System.EventHandler(this.chkLabelOnStem_Click);
            // 
            // chkShowNameLabel
            // 
            this.chkShowNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowNameLabel.BackColor = System.Drawing.Color.Gainsboro;
            this.chkShowNameLabel.Checked = false;
            this.chkShowNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShowNameLabel.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkShowNameLabel.IrisWidth = 1;
            this.chkShowNameLabel.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkShowNameLabel.KeyholeBorderWidth = 1;
            this.chkShowNameLabel.KeyholeColor = System.Drawing.Color.White;
            this.chkShowNameLabel.KeyholeGap = 1;
            this.chkShowNameLabel.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkShowNameLabel.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkShowNameLabel.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkShowNameLabel.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkShowNameLabel.Location = new System.Drawing.Point(105, 235);
            this.chkShowNameLabel.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkShowNameLabel.Name = "chkShowNameLabel";
            this.chkShowNameLabel.Size = new System.Drawing.Size(166, 18);
            this.chkShowNameLabel.SlideRatio = 0.7D;
            this.chkShowNameLabel.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkShowNameLabel.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkShowNameLabel.SwitchBorderWidth = 0;
            this.chkShowNameLabel.TabIndex = 203;
            this.chkShowNameLabel.TemplateSwitch = null;
            this.chkShowNameLabel.Text = "Show name label on map";
            this.chkShowNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkShowNameLabel.UseVisualStyleBackColor = false;
            this.chkShowNameLabel.Click += new System.EventHandler(this.chkShowNameLabel_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.AutoSizeFont = false;
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefresh.BackImageScale = 100F;
            this.btnRefresh.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnRefresh.BorderWidth = 2;
            this.btnRefresh.CornerRadius = 8;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnRefresh.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnRefresh.FocussedBorderWidth = 2;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(302, 5);
            this.btnRefresh.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnRefresh.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnRefresh.MouseOverBorderWidth = 2;
            this.btnRefresh.MouseOverForeColor = System.Drawing.Color.White;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(76, 23);
            this.btnRefresh.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnRefresh.TabIndex = 200;
            this.btnRefresh.TemplateButton = null;
            this.btnRefresh.Text = "Refresh list";
            this.btnRefresh.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnRefresh.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnRefresh.Transparency = 255;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPolyToggle
            // 
            this.btnPolyToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPolyToggle.AutoSizeFont = false;
            this.btnPolyToggle.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnPolyToggle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPolyToggle.BackImageScale = 100F;
            this.btnPolyToggle.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnPolyToggle.BorderWidth = 2;
            this.btnPolyToggle.CornerRadius = 8;
            this.btnPolyToggle.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnPolyToggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPolyToggle.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnPolyToggle.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnPolyToggle.FocussedBorderWidth = 2;
            this.btnPolyToggle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPolyToggle.ForeColor = System.Drawing.Color.White;
            this.btnPolyToggle.Location = new System.Drawing.Point(97, 145);
            this.btnPolyToggle.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnPolyToggle.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnPolyToggle.MouseOverBorderWidth = 2;
            this.btnPolyToggle.MouseOverForeColor = System.Drawing.Color.White;
            this.btnPolyToggle.Name = "btnPolyToggle";
            this.btnPolyToggle.Size = new System.Drawing.Size(130, 23);
            this.btnPolyToggle.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnPolyToggle.TabIndex = 196;
            this.btnPolyToggle.TemplateButton = null;
            this.btnPolyToggle.Text = "Convert line to area";
            this.btnPolyToggle.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnPolyToggle.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnPolyToggle.Transparency = 255;
            this.btnPolyToggle.UseVisualStyleBackColor = false;
            this.btnPolyToggle.Click += new System.EventHandler(this.btnPolyToggle_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSizeFont = false;
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.BackImageScale = 100F;
            this.btnDelete.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnDelete.BorderWidth = 2;
            this.btnDelete.CornerRadius = 8;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnDelete.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnDelete.FocussedBorderWidth = 2;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(302, 49);
            this.btnDelete.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnDelete.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnDelete.MouseOverBorderWidth = 2;
            this.btnDelete.MouseOverForeColor = System.Drawing.Color.White;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(76, 23);
            this.btnDelete.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnDelete.TabIndex = 195;
            this.btnDelete.TemplateButton = null;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnDelete.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnDelete.Transparency = 255;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // trkLineWidth
            // 
            this.trkLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trkLineWidth.BarBorder = true;
            this.trkLineWidth.BarBorderColor = System.Drawing.Color.LightCoral;
            this.trkLineWidth.BarColor = System.Drawing.Color.PapayaWhip;
            this.trkLineWidth.BarColorEnd = System.Drawing.Color.Red;
            this.trkLineWidth.BarColorStart = System.Drawing.Color.Transparent;
            this.trkLineWidth.EllipseProportion = 60;
            this.trkLineWidth.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.trkLineWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trkLineWidth.GradientBarColor = false;
            this.trkLineWidth.HoverBorderColor = System.Drawing.Color.Red;
            this.trkLineWidth.Location = new System.Drawing.Point(173, 326);
            this.trkLineWidth.MaxValue = 12;
            this.trkLineWidth.MinValue = 0;
            this.trkLineWidth.MouseWheelStep = 1;
            this.trkLineWidth.Name = "trkLineWidth";
            this.trkLineWidth.Size = new System.Drawing.Size(74, 24);
            this.trkLineWidth.SliderColor = System.Drawing.Color.Black;
            this.trkLineWidth.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkLineWidth.TabIndex = 191;
            this.trkLineWidth.TemplateTrackbar = null;
            this.trkLineWidth.Text = "4";
            this.trkLineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.trkLineWidth.TickMarkColor = System.Drawing.Color.Black;
            this.trkLineWidth.TickMarkInterval = 1;
            this.trkLineWidth.TickMarks = false;
            this.trkLineWidth.UseVisualStyleBackColor = true;
            this.trkLineWidth.Value = 4;
            this.trkLineWidth.WriteValueText = true;
            this.trkLineWidth.TextChanged += new System.EventHandler(this.trkLineWidth_TextChanged);
            // 
            // trkFillTransparency
            // 
            this.trkFillTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trkFillTransparency.BarBorder = true;
            this.trkFillTransparency.BarBorderColor = System.Drawing.Color.Black;
            this.trkFillTransparency.BarColor = System.Drawing.Color.LightSalmon;
            this.trkFillTransparency.BarColorEnd = System.Drawing.Color.Red;
            this.trkFillTransparency.BarColorStart = System.Drawing.Color.Transparent;
            this.trkFillTransparency.EllipseProportion = 60;
            this.trkFillTransparency.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.trkFillTransparency.GradientBarColor = true;
            this.trkFillTransparency.HoverBorderColor = System.Drawing.Color.Red;
            this.trkFillTransparency.Location = new System.Drawing.Point(173, 370);
            this.trkFillTransparency.MaxValue = 200;
            this.trkFillTransparency.MinValue = 0;
            this.trkFillTransparency.MouseWheelStep = 15;
            this.trkFillTransparency.Name = "trkFillTransparency";
            this.trkFillTransparency.Size = new System.Drawing.Size(74, 26);
            this.trkFillTransparency.SliderColor = System.Drawing.Color.Black;
            this.trkFillTransparency.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkFillTransparency.TabIndex = 190;
            this.trkFillTransparency.TemplateTrackbar = null;
            this.trkFillTransparency.Text = "0";
            this.trkFillTransparency.TickMarkColor = System.Drawing.Color.Black;
            this.trkFillTransparency.TickMarkInterval = 30;
            this.trkFillTransparency.TickMarks = false;
            this.trkFillTransparency.UseVisualStyleBackColor = true;
            this.trkFillTransparency.Value = 0;
            this.trkFillTransparency.WriteValueText = false;
            this.trkFillTransparency.TextChanged += new System.EventHandler(this.trkFillTransparency_TextChanged);
            this.trkFillTransparency.Click += new System.EventHandler(this.trkFillTransparency_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(155, 501);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 23);
            this.btnClose.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnClose.TabIndex = 186;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConvertToTrack
            // 
            this.btnConvertToTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvertToTrack.AutoSizeFont = false;
            this.btnConvertToTrack.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnConvertToTrack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConvertToTrack.BackImageScale = 100F;
            this.btnConvertToTrack.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnConvertToTrack.BorderWidth = 2;
            this.btnConvertToTrack.CornerRadius = 8;
            this.btnConvertToTrack.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnConvertToTrack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvertToTrack.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnConvertToTrack.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnConvertToTrack.FocussedBorderWidth = 2;
            this.btnConvertToTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvertToTrack.ForeColor = System.Drawing.Color.White;
            this.btnConvertToTrack.Location = new System.Drawing.Point(248, 145);
            this.btnConvertToTrack.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnConvertToTrack.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnConvertToTrack.MouseOverBorderWidth = 2;
            this.btnConvertToTrack.MouseOverForeColor = System.Drawing.Color.White;
            this.btnConvertToTrack.Name = "btnConvertToTrack";
            this.btnConvertToTrack.Size = new System.Drawing.Size(130, 23);
            this.btnConvertToTrack.Style = QuaneLio.FendaBex.Styles.RoundCaps;
            this.btnConvertToTrack.TabIndex = 207;
            this.btnConvertToTrack.TemplateButton = null;
            this.btnConvertToTrack.Text = "Convert to track";
            this.btnConvertToTrack.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
            this.btnConvertToTrack.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
            this.btnConvertToTrack.Transparency = 255;
            this.btnConvertToTrack.UseVisualStyleBackColor = false;
            this.btnConvertToTrack.Click += new System.EventHandler(this.BtnConvertToTrack_Click);
            // 
            // editMapObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 528);
            this.Controls.Add(this.btnConvertToTrack);
            this.Controls.Add(this.dgvMapObjects);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.chkLabelOnStem);
            this.Controls.Add(this.chkShowNameLabel);
            this.Controls.Add(this.cmbFillStyle);
            this.Controls.Add(this.lblFillStyle);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnPolyToggle);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.trkLineWidth);
            this.Controls.Add(this.lblFillTransparency);
            this.Controls.Add(this.trkFillTransparency);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblObjectType);
            this.Controls.Add(this.cmbLineStyle);
            this.Controls.Add(this.lblLineColor);
            this.Controls.Add(this.lblLineStyle);
            this.Controls.Add(this.lblLineWidth);
            this.Controls.Add(this.lblFillColor);
            this.Controls.Add(this.pxbFillColor);
            this.Controls.Add(this.pxbLineColor);
            this.Controls.Add(this.txbDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.lblName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(408, 515);
            this.Name = "editMapObject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Edit map object";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.editMapObject_FormClosing);
            this.Shown += new System.EventHandler(this.editMapObject_Shown);
            this.ResizeBegin += new System.EventHandler(this.editMapObject_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.editMapObject_ResizeEnd);
            this.MouseEnter += new System.EventHandler(this.editMapObject_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.pxbFillColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.TextBox txbDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLineStyle;
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.Label lblLineStyle;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.Label lblFillColor;
        private System.Windows.Forms.PictureBox pxbFillColor;
        private System.Windows.Forms.PictureBox pxbLineColor;
        private System.Windows.Forms.Label lblObjectType;
        private QuaneLio.FendaBex btnClose;
        /// <summary>
        /// Its position anchors the preview rectangle used by refreshExample and
        /// editMapObject_ResizeBegin.
        /// </summary>
        private System.Windows.Forms.Label lblFillTransparency;
        /// <summary>
        /// Supplies the fill alpha, from 0 to 200.
        /// </summary>
        private QuaneLio.RoTrackbar trkFillTransparency;
        /// <summary>
        /// Supplies LineWidth, from 0 to 12.
        /// </summary>
        private QuaneLio.RoTrackbar trkLineWidth;
        private System.Windows.Forms.Label lblExample;
        private QuaneLio.FendaBex btnDelete;
        private QuaneLio.FendaBex btnPolyToggle;
        private System.Windows.Forms.Label lblType;
        private QuaneLio.FendaBex btnRefresh;
        private System.Windows.Forms.ComboBox cmbFillStyle;
        private System.Windows.Forms.Label lblFillStyle;
        private testForms.RoSwitch chkShowNameLabel;
        private testForms.RoSwitch chkLabelOnStem;
        private QuaneLio.FendaBex btnInfo;
        /// <summary>
        /// Read-only grid with no headers, holding a visible name column and a hidden id column.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMapObjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        /// <summary>
        /// Hidden column read as Cells["id"] to map rows to list entries.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private QuaneLio.FendaBex btnConvertToTrack;
    }
}
