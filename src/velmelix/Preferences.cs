/*
 * A modal settings form that copies the application's current settings from static MainForm fields
 * into its controls when it is built, then lets the user edit them on several tab pages. Folder
 * paths come from folder browsers or reset buttons, colours from a colour picker dialog, and the
 * four quick-map presets from a provider picker whose chosen indexes are kept in this form's own
 * fields. Several edits redraw a preview at once: the marker size square, the polygon and line
 * colour examples, and whether tooltips are active. Routing switches for two providers are turned
 * back off when their license key box holds too short a key. The constructor must call
 * InitializeComponent before touching any control, and it clears the initializing flag only as its
 * last step.
 */
namespace velmelix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ValteLor;

    public partial class Preferences : Form
    {
        /// <summary>
        /// Name of the tab page to show first. The constructor looks it up through TabPages by the
        /// page's Name, so it must match a page name, not its caption.
        /// </summary>
        private string tabName = "";  // name of tab to display first
        // Remember index of presets
        private int quickMap1Index = MainForm.quickmap1;
        /// <summary>
        /// Working copies of the four preset provider indexes, taken from MainForm when the form is
        /// created. selectPresetMapProvider replaces one of them when the user picks a provider,
        /// and the matching text box shows only the provider's name.
        /// </summary>
        private int quickMap2Index = MainForm.quickmap2;
        private int quickMap3Index = MainForm.quickmap3;
        private int quickMap4Index = MainForm.quickmap4;
        /// <summary>
        /// True while the constructor is filling controls from the stored settings, and set to
        /// false as the final statement of the constructor.
        /// </summary>
        private bool initializing = true;
        /// <summary>
        /// Holds the preview picture box's position as InitializeComponent placed it, captured
        /// before any resize.
        /// </summary>
        private Point previewLocation;

        private IContainer components;

        private ComboBox cmbMagnify;
        private Label lblMagnify;
        private Label lblUseRouting;

        private Button btnResetImageFolder;
        private Button btnResetFavouritesFolder;
        private Button btnResetTracksFolder;

        private TextBox txbQuickMap2;
        private TextBox txbQuickMap3;
        private TextBox txbQuickMap4;
        private TextBox txbQuickMap1;
        private PictureBox pxbPreview;
        private NumericUpDown spnSize;
        private Button btnSelectJosmFolder;
        private TextBox txbJosmFolder;
        private Label lblJosmFolder;
        private CheckBox chkRoutingGoogleBic;
        private RadioButton rbnOrientationAuto;
        private RadioButton rbnOrientationLandscape;
        private RadioButton rbnOrientationPortrait;
        private Label lblOrientation;
        private Label lblQuickmap4;
        private Label lblFavouritesFolder;
        private TextBox txbFavouritesFolder;
        private Button btnFavouritesFolder;
        private Label lblTracksFolder;
        private TextBox txbTracksFolder;
        private Button btnTracksFolder;
        private TabPage tabPageTracks;
        private Label lblGoogle;
        private Label lblMapquestS;
        private Label lblMapquest;
        private CheckBox chkRoutingMapQuestPed;
        private CheckBox chkRoutingMapQuestBic;
        private CheckBox chkRoutingGooglePed;
        private PictureBox pxbPed;
        private PictureBox pxbBic;
        private PictureBox pxbCar;
        private RadioButton rbnUnitKm;
        private RadioButton rbnUnitMi;
        private Label lblLengthUnit;
        private CheckBox chkRoutingMapQuestCarShort;
        private PictureBox pictureBox3;
        private Label lblQuickmap3;
        private Label lblQuickmap2;
        private Label lblQuickmap1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private CheckBox chkRoutingGoogleCar;
        private CheckBox chkRoutingMapQuestCar;
        private TabPage tabPageRouting;
        private ToolTip toolTip1;
        private TabPage tabPagePrint;
        private TabPage tabPageSave;
        private TabPage tabPageMap;
        private TabPage tabPageGeneral;
        private TabControl tabPreferences;

        private Panel pnlTabContainer;
        private Label label1;
        private Label lblBottom;
        private Label lblRight;
        private Label lblLeft;
        private Label lblTop;
        private TextBox txbMarginTop;
        private TextBox txbMarginLeft;
        private TextBox txbMarginRight;
        private TextBox txbMarginBottom;
        private Label lblPageMargins;
        private Panel panel1;
        private Button btnPicturesFolder;
        private TextBox txbPicturesFolder;
        private Label lblPicturesFolder;
        private TabPage tabOsm;
        private Label lblOsm;
        private ComboBox cmbPolygonLineWidth;
        private QuaneLio.RoPanel pnlLineExample1;
        private QuaneLio.RoPanel pnlLine;
        private QuaneLio.RoPanel pnlColorsVbar;
        private QuaneLio.RoPanel pnlPolyExample2;
        private QuaneLio.RoPanel pnlPolyExample1;
        private Label lblColor1;
        private QuaneLio.RoTrackbar trkFillTransparency;
        private Label lblFillTransparency;
        private Label lblPolygon;
        private ComboBox cmbPolylineLineWidth;
        private Label lblPolygonWidth;
        private Label lblPolylineWidth;
        private Label lblColor2;
        private PictureBox pxbOsmDefaultMarkerColor2;
        private PictureBox pxbOsmDefaultMarkerColor1;
        private Label lblColors;
        private QuaneLio.RoPanel pnlLineExample2;
        private QuaneLio.RoPanel pnlShowInfo;
        private testForms.RoSwitch chkShowObjectTips;
        private testForms.RoSwitch chkShowTagWindowAuto;
        private testForms.RoSwitch chkShowTagWindow;
        private testForms.RoSwitch chkShowOsmCenterOnWays;
        private testForms.RoSwitch chkShowTips;
        private testForms.RoSwitch chkConfirmTrackClose;
        private testForms.RoSwitch chkStartMax;
        private testForms.RoSwitch chkShowEarthButton;
        private testForms.RoSwitch chkAutoZoomSelection;
        private testForms.RoSwitch chkAutoZoomRoute;
        private testForms.RoSwitch chkZoomToMouse;
        private testForms.RoSwitch chkAutoRetrieveElevation;
        private QuaneLio.FendaBex btnOk;
        private QuaneLio.FendaBex btnCancel;
        private testForms.RoSwitch chkAllSameSize;
        private QuaneLio.FendaBex btnEditAlias;
        private testForms.RoSwitch chkLastUsedImageFolder;
        private testForms.RoSwitch chkLastUsedFavouritesFolder;
        private testForms.RoSwitch chkLastUsedTracksFolder;
        private QuaneLio.FendaBex btnOpenMapObjectsWithVelmelix;
        private QuaneLio.FendaBex btnAssociate;
        private PictureBox pxbTrackColor;
        private Label lblTrackColor;
        private testForms.RoSwitch chkShowHowToTips;
        private testForms.RoSwitch chkCheckForUpdate;
        private testForms.RoSwitch chkCompatibilityMode;
        private testForms.RoSwitch chkShowRuler;
        private testForms.RoSwitch chkActivateOnMouseHover;
        private ComboBox cmbMapCenterMarkerType;
        private Label lblMapCenterMarkerType;
        private Label lblMapCenterMarkerSize;
        private NumericUpDown numMapCenterMarkerSize;
        private Label lblMapCenterMarkerColor;
        private PictureBox pxbMapCenterMarkerColor;
        private Label lblPx;
        private NumericUpDown numMapCenterMarkerLineWidth;
        private Label lblLineWidth;
        private QuaneLio.RoPanel pnlMapCenterMarker;
        private Label label3;
        private QuaneLio.RoPanel pnlPresets;
        private testForms.RoSwitch chkShowGrid;
        private TextBox txbMapquestRoutingKey;
        private Label lblMapquestKey;
        private QuaneLio.FendaBex btnGetMapquestLicenseKey;
        private QuaneLio.FendaBex btnMapquestLicenseInfo;
        private CheckBox chkRoutingORSBic;
        private CheckBox chkRoutingORSCar;
        private CheckBox chkRoutingORSPed;
        private PictureBox pictureBox5;
        private Label lblOrsRouting;
        private QuaneLio.FendaBex btnGetORSLicenseKey;
        private QuaneLio.FendaBex btnORSLicenseInfo;
        private TextBox txbORSRoutingKey;
        private Label lblORSKey;
        private Label label2;
        private Label line2;
        private Label label4;

        public Preferences(String p_tabName)
        {
            // Creates and lays out every control. Each assignment below depends on it, including
            // the capture of pxbPreview's position on the next line.
            InitializeComponent();
            previewLocation = pxbPreview.Location;
            tabName = p_tabName;

            // Tooltips start in the saved on/off state. After that, ChkShowTipsCheckedChanged
            // makes them follow the switch so the user can try the setting before closing.
            toolTip1.Active = MainForm.showTips;

            this.Text = "  Preferences";

            //General
            txbPicturesFolder.Text = MainForm.imagesFolder;
            txbTracksFolder.Text = MainForm.tracksFolder;
            txbFavouritesFolder.Text = MainForm.favouritesFolder;
            chkLastUsedImageFolder.Checked = MainForm.UseLastImagesFolder;
            chkLastUsedTracksFolder.Checked = MainForm.UseLastTracksFolder;
            chkLastUsedFavouritesFolder.Checked = MainForm.UseLastFavouritesFolder;
            chkActivateOnMouseHover.Checked = MainForm.ActivateWindowOnMouseHover;

            //Print
            switch (MainForm.pageOrientation)
            {
                // Orientation code 1, 2 or 3 selects portrait, landscape or automatic. Any other
                // stored value leaves the radio buttons as the designer set them.
                case 1: rbnOrientationPortrait.Checked = true; break;
                case 2: rbnOrientationLandscape.Checked = true; break;
                case 3: rbnOrientationAuto.Checked = true; break;
            }
            chkAllSameSize.Checked = MainForm.marginsSameSize;
            txbMarginLeft.Text = MainForm.marginLtxt;
            txbMarginRight.Text = MainForm.marginRtxt;
            txbMarginTop.Text = MainForm.marginTtxt;
            txbMarginBottom.Text = MainForm.marginBtxt;

            //Map
            chkStartMax.Checked = MainForm.startMaximized;
            chkCompatibilityMode.Checked = MainForm.UseCompatibilityMode;
            chkShowRuler.Checked = MainForm.ShowScaleRuler;
            chkShowEarthButton.Checked = MainForm.showEarthButton;
            chkAutoZoomSelection.Checked = MainForm.autoZoomToSelection;
            chkAutoZoomRoute.Checked = MainForm.autoZoomToRoute;
            chkShowTips.Checked = MainForm.showTips;
            chkShowHowToTips.Checked = MainForm.ShowHowToTips;

            //Routing
            chkRoutingMapQuestPed.Checked = MainForm.useRoutingMapQuestPed;
            chkRoutingMapQuestBic.Checked = MainForm.useRoutingMapQuestBic;
            chkRoutingMapQuestCar.Checked = MainForm.useRoutingMapQuestCar;
            chkRoutingMapQuestCarShort.Checked = MainForm.useRoutingMapQuestCarShortest;
            txbMapquestRoutingKey.Text = MainForm.KeyMapQuestRouting;
            txbORSRoutingKey.Text = MainForm.KeyORSRouting;
            chkRoutingGooglePed.Checked = MainForm.useRoutingGooglePed;
            chkRoutingGoogleBic.Checked = MainForm.useRoutingGoogleBic;
            chkRoutingGoogleCar.Checked = MainForm.useRoutingGoogleCar;
            chkRoutingORSPed.Checked = MainForm.useRoutingORSPed;
            chkRoutingORSBic.Checked = MainForm.useRoutingORSBic;
            chkRoutingORSCar.Checked = MainForm.useRoutingORSCar;
            chkZoomToMouse.Checked = MainForm.zoomToMouse;

            //Presets
            txbQuickMap1.Text = MainForm.getMapProvidername(MainForm.quickmap1);
            // Each preset text box shows the name for its stored provider index. Clicking the box
            // opens the provider picker through selectPresetMapProvider.
            txbQuickMap2.Text = MainForm.getMapProvidername(MainForm.quickmap2);
            txbQuickMap3.Text = MainForm.getMapProvidername(MainForm.quickmap3);
            txbQuickMap4.Text = MainForm.getMapProvidername(MainForm.quickmap4);

            //Map center marker
            cmbMapCenterMarkerType.SelectedItem = MainForm.MapCenterMarkerStyle.ToString();
            numMapCenterMarkerSize.Value = MainForm.MapCenterMarkerSize;
            numMapCenterMarkerLineWidth.Value = MainForm.MapCenterMarkerLineWidth;
            pxbMapCenterMarkerColor.BackColor = MainForm.MapCenterMarkerColor;

            // Only the exact text "metric" selects kilometres. Any other value, including an empty
            // or null one, selects miles.
            if (MainForm.LengthUnit == "metric") { rbnUnitKm.Checked = true; rbnUnitMi.Checked = false; }
            else { rbnUnitKm.Checked = false; rbnUnitMi.Checked = true; }

            chkAutoRetrieveElevation.Checked = MainForm.autoRetrieveElevation;
            chkConfirmTrackClose.Checked = MainForm.confirmCloseIfUnsavedData;
            // Only left, right and bottom are locked. Top stays editable because
            // TxbMarginTopTextChanged copies its text into the other three. The stored margins are
            // shown as they are and are not copied from top here.
            if (chkAllSameSize.Checked)
            {
                txbMarginLeft.Enabled = false;
                txbMarginRight.Enabled = false;
                txbMarginBottom.Enabled = false;
            }

            // A stored marker size outside 16..48 is skipped, and the spinner keeps its designer
            // value. For example, 12 leaves the default, while 32 is shown.
            if (MainForm.markerSize >= 16 && MainForm.markerSize <= 48)
            {
                spnSize.Value = MainForm.markerSize;
            }

            // When Program.versionInfo is 1, the tab page at index 3 is removed. All four MapQuest
            // routing boxes are then unticked and disabled, so they cannot be switched on from
            // this form.
            if (Program.versionInfo == 1)
            {
                tabPreferences.Controls.RemoveAt(3);
                chkRoutingMapQuestPed.Checked = false;
                chkRoutingMapQuestBic.Checked = false;
                chkRoutingMapQuestCar.Checked = false;
                chkRoutingMapQuestCarShort.Checked = false;
                chkRoutingMapQuestPed.Enabled = false;
                chkRoutingMapQuestBic.Enabled = false;
                chkRoutingMapQuestCar.Enabled = false;
                chkRoutingMapQuestCarShort.Enabled = false;
                lblMapquest.Enabled = false;
                lblMapquestS.Enabled = false;
            }
            // The magnifier zoom and line widths are shown as plain number text. refreshExamples
            // later turns the width text back into integers.
            cmbMagnify.Text = MainForm.MapMagnifierZoom.ToString();
            txbJosmFolder.Text = MainForm.josmInstallFolder;
            // The string indexer finds the page by its Name. Preferences_Shown later hides every
            // page except the one selected here.
            tabPreferences.SelectedTab = tabPreferences.TabPages[tabName];

            cmbPolylineLineWidth.Text = MainForm.PolylineStrokeWidth.ToString();
            pxbOsmDefaultMarkerColor1.BackColor = MainForm.defaultMarkerColor;
            pxbOsmDefaultMarkerColor2.BackColor = MainForm.defaultMarkerColor2;
            pxbTrackColor.BackColor = MainForm.DefaultTrackColor;
            chkShowTagWindow.Checked = MainForm.ShowTagInfoBox;
            chkShowTagWindowAuto.Checked = MainForm.ShowTagInfoBoxAuto;
            chkShowOsmCenterOnWays.Checked = MainForm.ShowOsmCenterOnWays;
            chkShowGrid.Checked = MainForm.ShowDegreesGrid;

            // This value is used as the alpha channel in refreshExamples. Color.FromArgb accepts
            // only 0..255 there.
            trkFillTransparency.Value = MainForm.PolygonFillTransparency;
            cmbPolygonLineWidth.Text = MainForm.PolygonStrokeWidth.ToString();
            // The auto-open switch only makes sense when the tag window is enabled, so it is
            // hidden for the loaded state. chkShowTagWindow_CheckedChanged keeps it in step
            // afterwards.
            if (!chkShowTagWindow.Checked)
            {
                chkShowTagWindowAuto.Visible = false;
            }

            initializing = false;
        }

        private void BtnSelectFolderClick(Object sender, EventArgs e)
        {
            // The browser opens at the folder currently in the text box. Only an OK result
            // replaces the text, so cancelling keeps the previous path. The tracks, favourites and
            // JOSM folder handlers below follow the same steps.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txbPicturesFolder.Text;
            DialogResult check = fbd.ShowDialog();
            if (check == DialogResult.OK)
            {
                txbPicturesFolder.Text = fbd.SelectedPath;
            }
        }

        private void BtnCancelClick(Object sender, EventArgs e)
        {
            // Closes the form without writing any control value back to MainForm.
            Close();
        }

        private void makeSameSize()
        {
            // While the switch is on, top is the single source: its text is copied into left,
            // right and bottom, and those boxes are locked.
            if (chkAllSameSize.Checked)
            {
                txbMarginLeft.Text = txbMarginTop.Text;
                txbMarginLeft.Enabled = false;
                txbMarginRight.Text = txbMarginTop.Text;
                txbMarginRight.Enabled = false;
                txbMarginBottom.Text = txbMarginTop.Text;
                txbMarginBottom.Enabled = false;
            }
            else
            {
                // Switching off only unlocks the boxes. They keep the values copied from top until
                // the user edits them.
                txbMarginLeft.Enabled = true;
                txbMarginRight.Enabled = true;
                txbMarginBottom.Enabled = true;
            }
        }

        private void BtnSelectJosmFolderClick(Object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txbJosmFolder.Text;
            DialogResult check = fbd.ShowDialog();
            if (check == DialogResult.OK)
            {
                txbJosmFolder.Text = fbd.SelectedPath;
            }
        }

        private void SpnSizeValueChanged(Object sender, EventArgs e)
        {
            // Each spinner change resizes the preview square so the marker size is visible before
            // it is saved.
            setPxbPreviewSize();
        }

        private void setPxbPreviewSize()
        {
            // The square grows or shrinks around its current centre. For example, at (100,100)
            // with size 32, a new size of 48 gives Left = 100 + 16 - 24 = 92, so the centre stays
            // at 116. Integer division can shift an odd size by one pixel.
            Point location = pxbPreview.Location;
            Point size = (Point)pxbPreview.Size;
            pxbPreview.Size = new Size((int)spnSize.Value, (int)spnSize.Value);
            pxbPreview.Left = location.X + size.X / 2 - pxbPreview.Size.Width / 2;
            pxbPreview.Top = location.Y + size.Y / 2 - pxbPreview.Size.Height / 2;
        }

        private void selectPresetMapProvider(int p_presetNr)
        {
            // The picker is modal. Its returnIndex is read only after ShowDialog returns.
            selectMapProvider dialog = new selectMapProvider(MainForm.jmMapProviderList, -1);
            // Places the picker against this form's right edge, a little below its top.
            dialog.Location = new Point(this.Right - 190, this.Top + 40);
            dialog.ShowDialog();
            // A returnIndex of -1 means nothing was chosen, so the preset keeps its index and
            // name.
            if (dialog.returnIndex == -1)
            {
                return;
            }

            int index = dialog.returnIndex;
            // Only preset numbers 1 to 4 change anything. The four text box click handlers pass
            // exactly these numbers.
            switch (p_presetNr)
            {
                case 1:
                    quickMap1Index = index;
                    txbQuickMap1.Text = MainForm.getMapProvidername(quickMap1Index);
                    break;
                case 2:
                    quickMap2Index = index;
                    txbQuickMap2.Text = MainForm.getMapProvidername(quickMap2Index);
                    break;
                case 3:
                    quickMap3Index = index;
                    txbQuickMap3.Text = MainForm.getMapProvidername(quickMap3Index);
                    break;
                case 4:
                    quickMap4Index = index;
                    txbQuickMap4.Text = MainForm.getMapProvidername(quickMap4Index);
                    break;
            }
        }

        private void TxbQuickMap1MouseClick(Object sender, MouseEventArgs e)
        {
            selectPresetMapProvider(1);
        }

        private void TxbQuickMap2MouseClick(Object sender, MouseEventArgs e)
        {
            selectPresetMapProvider(2);
        }

        private void TxbQuickMap3MouseClick(Object sender, MouseEventArgs e)
        {
            selectPresetMapProvider(3);
        }

        private void TxbQuickMap4MouseClick(Object sender, MouseEventArgs e)
        {
            selectPresetMapProvider(4);
        }

        private void BtnTracksFolderClick(Object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txbTracksFolder.Text;
            DialogResult check = fbd.ShowDialog();
            if (check == DialogResult.OK)
            {
                txbTracksFolder.Text = fbd.SelectedPath;
            }
        }

        private void BtnFavouritesFolderClick(Object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txbFavouritesFolder.Text;
            DialogResult check = fbd.ShowDialog();
            if (check == DialogResult.OK)
            {
                txbFavouritesFolder.Text = fbd.SelectedPath;
            }
        }

        private void BtnResetImageFolderClick(Object sender, EventArgs e)
        {
            // Puts back the default images folder under Program.DocumentsFolder, with a Windows
            // backslash separator. The two handlers below do the same for tracks and favourites.
            txbPicturesFolder.Text = Program.DocumentsFolder + "\\images";
        }

        private void BtnResetTracksFolderClick(Object sender, EventArgs e)
        {
            txbTracksFolder.Text = Program.DocumentsFolder + "\\tracks";
        }

        private void BtnResetFavouritesFolderClick(Object sender, EventArgs e)
        {
            txbFavouritesFolder.Text = Program.DocumentsFolder + "\\favourites";
        }

        private void chkShowTagWindow_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the auto-open switch only while the tag window switch is on.
            chkShowTagWindowAuto.Visible = chkShowTagWindow.Checked;
        }

        private void pxbColor1_Click(object sender, EventArgs e)
        {
            // The picker starts from the swatch's current colour. After the modal dialog closes,
            // its NewFinalColor becomes the swatch colour.
            ValteLor.RoColourPicker colPicker = new ValteLor.RoColourPicker(pxbOsmDefaultMarkerColor1.BackColor, true, MainForm.showTips);
            colPicker.ShowDialog();
            pxbOsmDefaultMarkerColor1.BackColor = colPicker.NewFinalColor;
            // The swatch colour feeds the polygon, line and trackbar previews, so they are redrawn
            // at once.
            refreshExamples();
        }

        private void pxbColor2_Click(object sender, EventArgs e)
        {
            ValteLor.RoColourPicker colPicker = new ValteLor.RoColourPicker(pxbOsmDefaultMarkerColor2.BackColor, true, MainForm.showTips);
            colPicker.ShowDialog();
            pxbOsmDefaultMarkerColor2.BackColor = colPicker.NewFinalColor;
            refreshExamples();
        }

        private void refreshExamples()
        {
            // The panel is painted white before the translucent fill is applied and painted again.
            pnlPolyExample1.BackColor = Color.White;
            pnlPolyExample1.Refresh();
            // The trackbar value is the fill's alpha. For example, 128 with a red swatch gives a
            // half-opaque red fill with a fully opaque red border.
            pnlPolyExample1.BackColor = Color.FromArgb(trkFillTransparency.Value, pxbOsmDefaultMarkerColor1.BackColor);
            pnlPolyExample1.Refresh();
            pnlPolyExample1.BorderColor = pxbOsmDefaultMarkerColor1.BackColor;
            // The border width is taken from the combo text only when it is not empty, and the
            // text must then be a whole number. The same width is applied to both polygon
            // examples.
            if (cmbPolygonLineWidth.Text != "")
            {
                pnlPolyExample1.BorderWidth = Convert.ToInt32(cmbPolygonLineWidth.Text);
                pnlPolyExample2.BorderWidth = Convert.ToInt16(cmbPolygonLineWidth.Text);
            }
            pnlPolyExample1.Refresh();

            pnlPolyExample2.BackColor = Color.White;
            pnlPolyExample2.Refresh();
            pnlPolyExample2.BackColor = Color.FromArgb(trkFillTransparency.Value, pxbOsmDefaultMarkerColor2.BackColor);
            pnlPolyExample2.BorderColor = pxbOsmDefaultMarkerColor2.BackColor;
            pnlPolyExample2.Refresh();

            // The line examples show stroke width as panel height. For example, width text "3"
            // makes both line panels 3 pixels tall.
            if (cmbPolylineLineWidth.Text != "")
            {
                pnlLineExample1.Height = Convert.ToInt32(cmbPolylineLineWidth.Text);
                pnlLineExample2.Height = Convert.ToInt32(cmbPolylineLineWidth.Text);
            }
            pnlLineExample1.BackColor = pxbOsmDefaultMarkerColor1.BackColor;
            pnlLineExample1.Refresh();
            pnlLineExample2.BackColor = pxbOsmDefaultMarkerColor2.BackColor;
            pnlLineExample2.Refresh();

            // The end colour of the transparency bar follows the first colour, so the slider shows
            // the fill it controls.
            trkFillTransparency.BarColorEnd = pxbOsmDefaultMarkerColor1.BackColor;
        }

        private void cmbPolylineLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both width combos and the transparency trackbar redraw every example through
            // refreshExamples.
            refreshExamples();
        }

        private void cmbPolygonLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshExamples();
        }

        private void trkFillTransparency_TextChanged(object sender, EventArgs e)
        {
            refreshExamples();
        }

        private void Preferences_Shown(object sender, EventArgs e)
        {
            // Only the chosen tab's page shows, none when no tab is named: Mono shows the first page
            // when its handle is made, and TabPage hides its own Visible setter, so Control's is used.
            foreach (Control page in tabPreferences.TabPages) page.Visible = page == tabPreferences.SelectedTab;
        }

        private void TxbMarginTopTextChanged(object sender, EventArgs e)
        {
            // While the same-size switch is on, every edit to top is copied into left, right and
            // bottom so the four stay equal.
            if (chkAllSameSize.Checked)
            {
                txbMarginLeft.Text = txbMarginTop.Text;
                txbMarginRight.Text = txbMarginTop.Text;
                txbMarginBottom.Text = txbMarginTop.Text;
            }
        }

        private void ChkShowTipsCheckedChanged(object sender, EventArgs e)
        {
            // Turns tooltips on or off on this form at once, ahead of saving.
            toolTip1.Active = chkShowTips.Checked;
        }

        private void ChkAllSameSizeCheckedChanged(object sender, EventArgs e)
        {
            // Runs the copy and lock logic each time the same-size switch changes.
            makeSameSize();
        }

        private void btnOpenMapObjectsWithVelmelix_Click(object sender, EventArgs e)
        {
            // Registers .mobc files to open with velmelix.exe in Program.StartupFolder.
            general.associateFileExtension(".mobc", "Velmelix", "Velmelix", "", Program.StartupFolder + @"\velmelix.exe", false);
        }

        private void btnAssociate_Click(object sender, EventArgs e)
        {
            // Registers .gpx files the same way as .mobc, pointing at velmelix.exe in
            // Program.StartupFolder.
            general.associateFileExtension(".gpx", "Velmelix", "Velmelix", "", Program.StartupFolder + @"\velmelix.exe", false);
        }

        private void PxbTrackColor_Click(object sender, EventArgs e)
        {
            // Sets the default track colour swatch. It is not part of the polygon and line
            // examples, so nothing is redrawn.
            ValteLor.RoColourPicker colPicker = new ValteLor.RoColourPicker(pxbTrackColor.BackColor, true, MainForm.showTips);
            colPicker.ShowDialog();
            pxbTrackColor.BackColor = colPicker.NewFinalColor;
        }

        private void chkCompatibilityMode_Click(object sender, EventArgs e)
        {
        }

        private void pxbMapCenterMarkerColor_Click(object sender, EventArgs e)
        {
            ValteLor.RoColourPicker colPicker = new ValteLor.RoColourPicker(pxbMapCenterMarkerColor.BackColor, true, MainForm.showTips);
            colPicker.ShowDialog();
            pxbMapCenterMarkerColor.BackColor = colPicker.NewFinalColor;
        }

        /// <summary>
        /// All four MapQuest boxes share the key check, and the three ORS boxes below use the ORS
        /// key check.
        /// </summary>
        private void chkRoutingMapQuestPed_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckMapquestKeyPresence(p_sender, "MapQuest routing");
        }

        private void chkRoutingMapQuestBic_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckMapquestKeyPresence(p_sender, "MapQuest routing");
        }

        private void chkRoutingMapQuestCar_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckMapquestKeyPresence(p_sender, "MapQuest routing");
        }

        private void chkRoutingMapQuestCarShort_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckMapquestKeyPresence(p_sender, "MapQuest routing");
        }

        private void chkRoutingORSPed_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckORSKeyPresence(p_sender, "ORS routing");
        }

        private void chkRoutingORSBic_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckORSKeyPresence(p_sender, "ORS routing");
        }

        private void chkRoutingORSCar_MouseClick(Object p_sender, MouseEventArgs e)
        {
            CheckORSKeyPresence(p_sender, "ORS routing");
        }

        private void CheckMapquestKeyPresence(Object p_sender, String p_routingProvider)
        {
            // The sender is the routing checkbox that was clicked, so this one check serves every
            // MapQuest box.
            CheckBox box = p_sender as CheckBox;
            // Only a box that is now ticked is tested, so unticking never prompts. A key shorter
            // than 20 characters after trimming spaces counts as missing. For example, "  abc  "
            // trims to 3 characters and is refused.
            if (box.Checked && txbMapquestRoutingKey.Text.Trim().Length < 20)
            {
                ValteLor.infoBox.Display("You need a license key to use " + p_routingProvider, "License key required");
                box.Checked = false;
            }
            // Repaints the box so an unticked state shows immediately after the message box
            // closes.
            box.Refresh();
        }

        private void CheckORSKeyPresence(Object p_sender, String p_routingProvider)
        {
            CheckBox box = p_sender as CheckBox;
            // Same rule as the MapQuest check, applied to the ORS key text box. A key shorter than
            // 20 characters after trimming turns the ticked box back off.
            if (box.Checked && txbORSRoutingKey.Text.Trim().Length < 20)
            {
                ValteLor.infoBox.Display("You need a license key to use " + p_routingProvider, "License key required");
                box.Checked = false;
            }
            box.Refresh();
        }

        private void btnGetLicenseKey_Click(Object sender, EventArgs e)
        {
            // Opens the MapQuest developer sign-in page through InternetConnection.OpenLink, where
            // a routing key can be obtained.
            InternetConnection.OpenLink("https://developer.mapquest.com/account/user/login");
        }
    
    }
}
