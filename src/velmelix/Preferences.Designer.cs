namespace velmelix
{
	using System.Drawing;
	using System.Windows.Forms;

	partial class Preferences
	{
		/// <summary>
		/// Sets the common properties of a control and adds it to its page; tab order follows the
		/// order of adding.
		/// </summary>
		private void addControl(Control p_parent, Control p_control, string p_name, string p_text, int p_x, int p_y, int p_width, int p_height)
		{
			p_control.Location = new Point(p_x, p_y);
			p_control.Name = p_name;
			p_control.Size = new Size(p_width, p_height);
			p_control.TabIndex = p_parent.Controls.Count;
			if (p_text != null) p_control.Text = p_text;
			p_parent.Controls.Add(p_control);
		}

		private void addColorBox(Control p_parent, PictureBox p_box, string p_name, int p_x, int p_y)
		{
			p_box.BorderStyle = BorderStyle.FixedSingle;
			p_box.Cursor = Cursors.Hand;
			addControl(p_parent, p_box, p_name, null, p_x, p_y, 40, 20);
			toolTip1.SetToolTip(p_box, "Click to choose a colour");
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new ToolTip(this.components);
			this.tabPreferences = new TabControl();
			this.tabPageGeneral = new TabPage();
			this.tabPageMap = new TabPage();
			this.tabPageSave = new TabPage();
			this.tabPagePrint = new TabPage();
			this.tabPageRouting = new TabPage();
			this.tabPageTracks = new TabPage();
			this.tabOsm = new TabPage();
			this.lblLengthUnit = new Label();
			this.rbnUnitKm = new RadioButton();
			this.rbnUnitMi = new RadioButton();
			this.chkStartMax = new testForms.RoSwitch();
			this.chkCompatibilityMode = new testForms.RoSwitch();
			this.chkShowTips = new testForms.RoSwitch();
			this.chkShowHowToTips = new testForms.RoSwitch();
			this.chkActivateOnMouseHover = new testForms.RoSwitch();
			this.lblJosmFolder = new Label();
			this.txbJosmFolder = new TextBox();
			this.btnSelectJosmFolder = new QuaneLio.FendaBex();
			this.btnAssociate = new QuaneLio.FendaBex();
			this.btnOpenMapObjectsWithVelmelix = new QuaneLio.FendaBex();
			this.lblQuickmap1 = new Label();
			this.txbQuickMap1 = new TextBox();
			this.lblQuickmap2 = new Label();
			this.txbQuickMap2 = new TextBox();
			this.lblQuickmap3 = new Label();
			this.txbQuickMap3 = new TextBox();
			this.lblQuickmap4 = new Label();
			this.txbQuickMap4 = new TextBox();
			this.lblMagnify = new Label();
			this.cmbMagnify = new ComboBox();
			this.label1 = new Label();
			this.spnSize = new NumericUpDown();
			this.pxbPreview = new PictureBox();
			this.chkZoomToMouse = new testForms.RoSwitch();
			this.chkShowRuler = new testForms.RoSwitch();
			this.chkShowGrid = new testForms.RoSwitch();
			this.chkShowEarthButton = new testForms.RoSwitch();
			this.chkAutoZoomSelection = new testForms.RoSwitch();
			this.lblMapCenterMarkerType = new Label();
			this.cmbMapCenterMarkerType = new ComboBox();
			this.lblMapCenterMarkerSize = new Label();
			this.numMapCenterMarkerSize = new NumericUpDown();
			this.lblLineWidth = new Label();
			this.numMapCenterMarkerLineWidth = new NumericUpDown();
			this.lblPx = new Label();
			this.lblMapCenterMarkerColor = new Label();
			this.pxbMapCenterMarkerColor = new PictureBox();
			this.lblPicturesFolder = new Label();
			this.txbPicturesFolder = new TextBox();
			this.btnPicturesFolder = new QuaneLio.FendaBex();
			this.btnResetImageFolder = new QuaneLio.FendaBex();
			this.chkLastUsedImageFolder = new testForms.RoSwitch();
			this.lblTracksFolder = new Label();
			this.txbTracksFolder = new TextBox();
			this.btnTracksFolder = new QuaneLio.FendaBex();
			this.btnResetTracksFolder = new QuaneLio.FendaBex();
			this.chkLastUsedTracksFolder = new testForms.RoSwitch();
			this.lblFavouritesFolder = new Label();
			this.txbFavouritesFolder = new TextBox();
			this.btnFavouritesFolder = new QuaneLio.FendaBex();
			this.btnResetFavouritesFolder = new QuaneLio.FendaBex();
			this.chkLastUsedFavouritesFolder = new testForms.RoSwitch();
			this.lblOrientation = new Label();
			this.rbnOrientationPortrait = new RadioButton();
			this.rbnOrientationLandscape = new RadioButton();
			this.rbnOrientationAuto = new RadioButton();
			this.lblPageMargins = new Label();
			this.lblTop = new Label();
			this.txbMarginTop = new TextBox();
			this.lblLeft = new Label();
			this.txbMarginLeft = new TextBox();
			this.lblRight = new Label();
			this.txbMarginRight = new TextBox();
			this.lblBottom = new Label();
			this.txbMarginBottom = new TextBox();
			this.chkAllSameSize = new testForms.RoSwitch();
			this.lblUseRouting = new Label();
			this.lblMapquest = new Label();
			this.chkRoutingMapQuestPed = new CheckBox();
			this.chkRoutingMapQuestBic = new CheckBox();
			this.chkRoutingMapQuestCar = new CheckBox();
			this.lblMapquestS = new Label();
			this.chkRoutingMapQuestCarShort = new CheckBox();
			this.lblGoogle = new Label();
			this.chkRoutingGooglePed = new CheckBox();
			this.chkRoutingGoogleBic = new CheckBox();
			this.chkRoutingGoogleCar = new CheckBox();
			this.lblOrsRouting = new Label();
			this.chkRoutingORSPed = new CheckBox();
			this.chkRoutingORSBic = new CheckBox();
			this.chkRoutingORSCar = new CheckBox();
			this.chkAutoZoomRoute = new testForms.RoSwitch();
			this.lblMapquestKey = new Label();
			this.txbMapquestRoutingKey = new TextBox();
			this.btnGetMapquestLicenseKey = new QuaneLio.FendaBex();
			this.btnMapquestLicenseInfo = new QuaneLio.FendaBex();
			this.lblORSKey = new Label();
			this.txbORSRoutingKey = new TextBox();
			this.btnGetORSLicenseKey = new QuaneLio.FendaBex();
			this.btnORSLicenseInfo = new QuaneLio.FendaBex();
			this.lblTrackColor = new Label();
			this.pxbTrackColor = new PictureBox();
			this.chkAutoRetrieveElevation = new testForms.RoSwitch();
			this.chkConfirmTrackClose = new testForms.RoSwitch();
			this.lblColors = new Label();
			this.lblColor1 = new Label();
			this.pxbOsmDefaultMarkerColor1 = new PictureBox();
			this.lblColor2 = new Label();
			this.pxbOsmDefaultMarkerColor2 = new PictureBox();
			this.lblPolylineWidth = new Label();
			this.cmbPolylineLineWidth = new ComboBox();
			this.pnlLineExample1 = new QuaneLio.RoPanel();
			this.pnlLineExample2 = new QuaneLio.RoPanel();
			this.lblPolygonWidth = new Label();
			this.cmbPolygonLineWidth = new ComboBox();
			this.pnlPolyExample1 = new QuaneLio.RoPanel();
			this.pnlPolyExample2 = new QuaneLio.RoPanel();
			this.lblFillTransparency = new Label();
			this.trkFillTransparency = new QuaneLio.RoTrackbar();
			this.chkShowTagWindow = new testForms.RoSwitch();
			this.chkShowTagWindowAuto = new testForms.RoSwitch();
			this.chkShowOsmCenterOnWays = new testForms.RoSwitch();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.spnSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMapCenterMarkerSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMapCenterMarkerLineWidth)).BeginInit();
			this.tabPreferences.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPreferences: the page at index 3 (Print) is the one removed for versionInfo 1
			// 
			addControl(this, this.tabPreferences, "tabPreferences", null, 8, 8, 504, 348);
			addControl(this.tabPreferences, this.tabPageGeneral, "tabPageGeneral", "General", 4, 22, 496, 322);
			addControl(this.tabPreferences, this.tabPageMap, "tabPageMap", "Map", 4, 22, 496, 322);
			addControl(this.tabPreferences, this.tabPageSave, "tabPageSave", "Save", 4, 22, 496, 322);
			addControl(this.tabPreferences, this.tabPagePrint, "tabPagePrint", "Print", 4, 22, 496, 322);
			addControl(this.tabPreferences, this.tabPageRouting, "tabPageRouting", "Routing", 4, 22, 496, 322);
			addControl(this.tabPreferences, this.tabPageTracks, "tabPageTracks", "Tracks", 4, 22, 496, 322);
			addControl(this.tabPreferences, this.tabOsm, "tabOsm", "OSM", 4, 22, 496, 322);
			// 
			// tabPageGeneral
			// 
			addControl(this.tabPageGeneral, this.lblLengthUnit, "lblLengthUnit", "Length unit:", 12, 14, 90, 16);
			addControl(this.tabPageGeneral, this.rbnUnitKm, "rbnUnitKm", "km", 110, 12, 60, 20);
			addControl(this.tabPageGeneral, this.rbnUnitMi, "rbnUnitMi", "miles", 170, 12, 70, 20);
			addControl(this.tabPageGeneral, this.chkStartMax, "chkStartMax", "Start maximized", 12, 44, 300, 20);
			addControl(this.tabPageGeneral, this.chkCompatibilityMode, "chkCompatibilityMode", "Compatibility mode", 12, 68, 300, 20);
			this.chkCompatibilityMode.Click += new System.EventHandler(this.chkCompatibilityMode_Click);
			addControl(this.tabPageGeneral, this.chkShowTips, "chkShowTips", "Show tooltips", 12, 92, 300, 20);
			this.chkShowTips.CheckedChanged += new System.EventHandler(this.ChkShowTipsCheckedChanged);
			addControl(this.tabPageGeneral, this.chkShowHowToTips, "chkShowHowToTips", "Show how-to tips", 12, 116, 300, 20);
			addControl(this.tabPageGeneral, this.chkActivateOnMouseHover, "chkActivateOnMouseHover", "Activate the window when the mouse is over it", 12, 140, 340, 20);
			addControl(this.tabPageGeneral, this.lblJosmFolder, "lblJosmFolder", "JOSM folder:", 12, 180, 90, 16);
			addControl(this.tabPageGeneral, this.txbJosmFolder, "txbJosmFolder", null, 110, 177, 330, 20);
			addControl(this.tabPageGeneral, this.btnSelectJosmFolder, "btnSelectJosmFolder", "...", 446, 176, 32, 22);
			this.btnSelectJosmFolder.Click += new System.EventHandler(this.BtnSelectJosmFolderClick);
			addControl(this.tabPageGeneral, this.btnAssociate, "btnAssociate", "Open .gpx files with Velmelix", 12, 216, 220, 26);
			this.btnAssociate.Click += new System.EventHandler(this.btnAssociate_Click);
			addControl(this.tabPageGeneral, this.btnOpenMapObjectsWithVelmelix, "btnOpenMapObjectsWithVelmelix", "Open .mobc files with Velmelix", 240, 216, 220, 26);
			this.btnOpenMapObjectsWithVelmelix.Click += new System.EventHandler(this.btnOpenMapObjectsWithVelmelix_Click);
			// 
			// tabPageMap
			// 
			addControl(this.tabPageMap, this.lblQuickmap1, "lblQuickmap1", "Quick map 1:", 12, 14, 90, 16);
			addControl(this.tabPageMap, this.txbQuickMap1, "txbQuickMap1", null, 100, 11, 130, 20);
			this.txbQuickMap1.MouseClick += new MouseEventHandler(this.TxbQuickMap1MouseClick);
			addControl(this.tabPageMap, this.lblQuickmap2, "lblQuickmap2", "Quick map 2:", 12, 40, 90, 16);
			addControl(this.tabPageMap, this.txbQuickMap2, "txbQuickMap2", null, 100, 37, 130, 20);
			this.txbQuickMap2.MouseClick += new MouseEventHandler(this.TxbQuickMap2MouseClick);
			addControl(this.tabPageMap, this.lblQuickmap3, "lblQuickmap3", "Quick map 3:", 12, 66, 90, 16);
			addControl(this.tabPageMap, this.txbQuickMap3, "txbQuickMap3", null, 100, 63, 130, 20);
			this.txbQuickMap3.MouseClick += new MouseEventHandler(this.TxbQuickMap3MouseClick);
			addControl(this.tabPageMap, this.lblQuickmap4, "lblQuickmap4", "Quick map 4:", 12, 92, 90, 16);
			addControl(this.tabPageMap, this.txbQuickMap4, "txbQuickMap4", null, 100, 89, 130, 20);
			this.txbQuickMap4.MouseClick += new MouseEventHandler(this.TxbQuickMap4MouseClick);
			foreach (TextBox txbQuickMap in new TextBox[] { this.txbQuickMap1, this.txbQuickMap2, this.txbQuickMap3, this.txbQuickMap4 })
			{
				txbQuickMap.Cursor = Cursors.Hand;
				txbQuickMap.ReadOnly = true;
				toolTip1.SetToolTip(txbQuickMap, "Click to choose the map source");
			}
			addControl(this.tabPageMap, this.lblMagnify, "lblMagnify", "Magnifier zoom:", 12, 126, 90, 16);
			this.cmbMagnify.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMagnify.Items.AddRange(new object[] { "15", "16", "17", "18", "19", "20" });
			addControl(this.tabPageMap, this.cmbMagnify, "cmbMagnify", null, 112, 123, 60, 21);
			addControl(this.tabPageMap, this.label1, "label1", "Marker size:", 12, 164, 90, 16);
			this.spnSize.Minimum = 16;
			this.spnSize.Maximum = 48;
			this.spnSize.Value = 32;
			addControl(this.tabPageMap, this.spnSize, "spnSize", null, 112, 161, 50, 20);
			this.pxbPreview.Image = Image.FromStream(typeof(Preferences).Assembly.GetManifestResourceStream("velmelix.Resources.pushpin_rood.png"));
			this.pxbPreview.BorderStyle = BorderStyle.FixedSingle;
			this.pxbPreview.SizeMode = PictureBoxSizeMode.StretchImage;
			addControl(this.tabPageMap, this.pxbPreview, "pxbPreview", null, 176, 155, 32, 32);
			this.spnSize.ValueChanged += new System.EventHandler(this.SpnSizeValueChanged);
			addControl(this.tabPageMap, this.chkZoomToMouse, "chkZoomToMouse", "Zoom to the mouse position", 250, 12, 230, 20);
			addControl(this.tabPageMap, this.chkShowRuler, "chkShowRuler", "Show scale ruler", 250, 36, 230, 20);
			addControl(this.tabPageMap, this.chkShowGrid, "chkShowGrid", "Show degrees grid", 250, 60, 230, 20);
			addControl(this.tabPageMap, this.chkShowEarthButton, "chkShowEarthButton", "Show Earth button", 250, 84, 230, 20);
			addControl(this.tabPageMap, this.chkAutoZoomSelection, "chkAutoZoomSelection", "Zoom to a new selection", 250, 108, 230, 20);
			addControl(this.tabPageMap, this.lblMapCenterMarkerType, "lblMapCenterMarkerType", "Map center marker:", 12, 206, 110, 16);
			this.cmbMapCenterMarkerType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMapCenterMarkerType.Items.AddRange(new object[] { "Cross", "Circle", "None" });
			addControl(this.tabPageMap, this.cmbMapCenterMarkerType, "cmbMapCenterMarkerType", null, 130, 203, 80, 21);
			addControl(this.tabPageMap, this.lblMapCenterMarkerSize, "lblMapCenterMarkerSize", "Size:", 12, 234, 110, 16);
			this.numMapCenterMarkerSize.Maximum = 200;
			addControl(this.tabPageMap, this.numMapCenterMarkerSize, "numMapCenterMarkerSize", null, 130, 232, 60, 20);
			addControl(this.tabPageMap, this.lblLineWidth, "lblLineWidth", "Line width:", 12, 262, 110, 16);
			this.numMapCenterMarkerLineWidth.Maximum = 20;
			addControl(this.tabPageMap, this.numMapCenterMarkerLineWidth, "numMapCenterMarkerLineWidth", null, 130, 260, 60, 20);
			addControl(this.tabPageMap, this.lblPx, "lblPx", "px", 194, 262, 30, 16);
			addControl(this.tabPageMap, this.lblMapCenterMarkerColor, "lblMapCenterMarkerColor", "Colour:", 12, 290, 110, 16);
			addColorBox(this.tabPageMap, this.pxbMapCenterMarkerColor, "pxbMapCenterMarkerColor", 130, 288);
			this.pxbMapCenterMarkerColor.Click += new System.EventHandler(this.pxbMapCenterMarkerColor_Click);
			// 
			// tabPageSave
			// 
			addControl(this.tabPageSave, this.lblPicturesFolder, "lblPicturesFolder", "Map pictures folder:", 12, 12, 200, 16);
			addControl(this.tabPageSave, this.txbPicturesFolder, "txbPicturesFolder", null, 12, 30, 360, 20);
			addControl(this.tabPageSave, this.btnPicturesFolder, "btnPicturesFolder", "...", 378, 29, 32, 22);
			this.btnPicturesFolder.Click += new System.EventHandler(this.BtnSelectFolderClick);
			addControl(this.tabPageSave, this.btnResetImageFolder, "btnResetImageFolder", "Reset", 416, 29, 60, 22);
			this.btnResetImageFolder.Click += new System.EventHandler(this.BtnResetImageFolderClick);
			addControl(this.tabPageSave, this.chkLastUsedImageFolder, "chkLastUsedImageFolder", "Use the last used folder", 12, 56, 300, 20);
			addControl(this.tabPageSave, this.lblTracksFolder, "lblTracksFolder", "Tracks folder:", 12, 92, 200, 16);
			addControl(this.tabPageSave, this.txbTracksFolder, "txbTracksFolder", null, 12, 110, 360, 20);
			addControl(this.tabPageSave, this.btnTracksFolder, "btnTracksFolder", "...", 378, 109, 32, 22);
			this.btnTracksFolder.Click += new System.EventHandler(this.BtnTracksFolderClick);
			addControl(this.tabPageSave, this.btnResetTracksFolder, "btnResetTracksFolder", "Reset", 416, 109, 60, 22);
			this.btnResetTracksFolder.Click += new System.EventHandler(this.BtnResetTracksFolderClick);
			addControl(this.tabPageSave, this.chkLastUsedTracksFolder, "chkLastUsedTracksFolder", "Use the last used folder", 12, 136, 300, 20);
			addControl(this.tabPageSave, this.lblFavouritesFolder, "lblFavouritesFolder", "Favourites pictures folder:", 12, 172, 200, 16);
			addControl(this.tabPageSave, this.txbFavouritesFolder, "txbFavouritesFolder", null, 12, 190, 360, 20);
			addControl(this.tabPageSave, this.btnFavouritesFolder, "btnFavouritesFolder", "...", 378, 189, 32, 22);
			this.btnFavouritesFolder.Click += new System.EventHandler(this.BtnFavouritesFolderClick);
			addControl(this.tabPageSave, this.btnResetFavouritesFolder, "btnResetFavouritesFolder", "Reset", 416, 189, 60, 22);
			this.btnResetFavouritesFolder.Click += new System.EventHandler(this.BtnResetFavouritesFolderClick);
			addControl(this.tabPageSave, this.chkLastUsedFavouritesFolder, "chkLastUsedFavouritesFolder", "Use the last used folder", 12, 216, 300, 20);
			// 
			// tabPagePrint
			// 
			addControl(this.tabPagePrint, this.lblOrientation, "lblOrientation", "Page orientation:", 12, 14, 110, 16);
			addControl(this.tabPagePrint, this.rbnOrientationPortrait, "rbnOrientationPortrait", "Portrait", 130, 12, 80, 20);
			addControl(this.tabPagePrint, this.rbnOrientationLandscape, "rbnOrientationLandscape", "Landscape", 214, 12, 90, 20);
			addControl(this.tabPagePrint, this.rbnOrientationAuto, "rbnOrientationAuto", "Automatic", 308, 12, 90, 20);
			addControl(this.tabPagePrint, this.lblPageMargins, "lblPageMargins", "Page margins (mm):", 12, 50, 200, 16);
			addControl(this.tabPagePrint, this.lblTop, "lblTop", "Top:", 12, 78, 50, 16);
			addControl(this.tabPagePrint, this.txbMarginTop, "txbMarginTop", null, 66, 75, 50, 20);
			this.txbMarginTop.TextChanged += new System.EventHandler(this.TxbMarginTopTextChanged);
			addControl(this.tabPagePrint, this.lblLeft, "lblLeft", "Left:", 140, 78, 50, 16);
			addControl(this.tabPagePrint, this.txbMarginLeft, "txbMarginLeft", null, 194, 75, 50, 20);
			addControl(this.tabPagePrint, this.lblRight, "lblRight", "Right:", 12, 106, 50, 16);
			addControl(this.tabPagePrint, this.txbMarginRight, "txbMarginRight", null, 66, 103, 50, 20);
			addControl(this.tabPagePrint, this.lblBottom, "lblBottom", "Bottom:", 140, 106, 50, 16);
			addControl(this.tabPagePrint, this.txbMarginBottom, "txbMarginBottom", null, 194, 103, 50, 20);
			addControl(this.tabPagePrint, this.chkAllSameSize, "chkAllSameSize", "All margins as the top margin", 12, 140, 300, 20);
			this.chkAllSameSize.CheckedChanged += new System.EventHandler(this.ChkAllSameSizeCheckedChanged);
			// 
			// tabPageRouting
			// 
			addControl(this.tabPageRouting, this.lblUseRouting, "lblUseRouting", "Use routing from:", 12, 12, 200, 16);
			addControl(this.tabPageRouting, this.lblMapquest, "lblMapquest", "MapQuest", 12, 38, 120, 16);
			addControl(this.tabPageRouting, this.chkRoutingMapQuestPed, "chkRoutingMapQuestPed", "foot", 140, 36, 70, 20);
			this.chkRoutingMapQuestPed.MouseClick += new MouseEventHandler(this.chkRoutingMapQuestPed_MouseClick);
			addControl(this.tabPageRouting, this.chkRoutingMapQuestBic, "chkRoutingMapQuestBic", "bicycle", 214, 36, 80, 20);
			this.chkRoutingMapQuestBic.MouseClick += new MouseEventHandler(this.chkRoutingMapQuestBic_MouseClick);
			addControl(this.tabPageRouting, this.chkRoutingMapQuestCar, "chkRoutingMapQuestCar", "car", 298, 36, 70, 20);
			this.chkRoutingMapQuestCar.MouseClick += new MouseEventHandler(this.chkRoutingMapQuestCar_MouseClick);
			addControl(this.tabPageRouting, this.lblMapquestS, "lblMapquestS", "MapQuest shortest", 12, 62, 120, 16);
			addControl(this.tabPageRouting, this.chkRoutingMapQuestCarShort, "chkRoutingMapQuestCarShort", "car", 298, 60, 70, 20);
			this.chkRoutingMapQuestCarShort.MouseClick += new MouseEventHandler(this.chkRoutingMapQuestCarShort_MouseClick);
			addControl(this.tabPageRouting, this.lblGoogle, "lblGoogle", "Google", 12, 86, 120, 16);
			addControl(this.tabPageRouting, this.chkRoutingGooglePed, "chkRoutingGooglePed", "foot", 140, 84, 70, 20);
			addControl(this.tabPageRouting, this.chkRoutingGoogleBic, "chkRoutingGoogleBic", "bicycle", 214, 84, 80, 20);
			addControl(this.tabPageRouting, this.chkRoutingGoogleCar, "chkRoutingGoogleCar", "car", 298, 84, 70, 20);
			addControl(this.tabPageRouting, this.lblOrsRouting, "lblOrsRouting", "OpenRouteService", 12, 110, 120, 16);
			addControl(this.tabPageRouting, this.chkRoutingORSPed, "chkRoutingORSPed", "foot", 140, 108, 70, 20);
			this.chkRoutingORSPed.MouseClick += new MouseEventHandler(this.chkRoutingORSPed_MouseClick);
			addControl(this.tabPageRouting, this.chkRoutingORSBic, "chkRoutingORSBic", "bicycle", 214, 108, 80, 20);
			this.chkRoutingORSBic.MouseClick += new MouseEventHandler(this.chkRoutingORSBic_MouseClick);
			addControl(this.tabPageRouting, this.chkRoutingORSCar, "chkRoutingORSCar", "car", 298, 108, 70, 20);
			this.chkRoutingORSCar.MouseClick += new MouseEventHandler(this.chkRoutingORSCar_MouseClick);
			addControl(this.tabPageRouting, this.chkAutoZoomRoute, "chkAutoZoomRoute", "Zoom to the whole route", 12, 144, 300, 20);
			addControl(this.tabPageRouting, this.lblMapquestKey, "lblMapquestKey", "MapQuest key:", 12, 184, 90, 16);
			addControl(this.tabPageRouting, this.txbMapquestRoutingKey, "txbMapquestRoutingKey", null, 104, 181, 240, 20);
			addControl(this.tabPageRouting, this.btnGetMapquestLicenseKey, "btnGetMapquestLicenseKey", "Get key", 350, 180, 64, 22);
			this.btnGetMapquestLicenseKey.Click += new System.EventHandler(this.btnGetLicenseKey_Click);
			addControl(this.tabPageRouting, this.btnMapquestLicenseInfo, "btnMapquestLicenseInfo", "Info", 420, 180, 56, 22);
			this.btnMapquestLicenseInfo.MouseClick += new MouseEventHandler(this.btnMapquestLicenseInfo_MouseClick);
			addControl(this.tabPageRouting, this.lblORSKey, "lblORSKey", "ORS key:", 12, 214, 90, 16);
			addControl(this.tabPageRouting, this.txbORSRoutingKey, "txbORSRoutingKey", null, 104, 211, 240, 20);
			addControl(this.tabPageRouting, this.btnGetORSLicenseKey, "btnGetORSLicenseKey", "Get key", 350, 210, 64, 22);
			this.btnGetORSLicenseKey.Click += new System.EventHandler(this.btnGetORSLicenseKey_Click);
			addControl(this.tabPageRouting, this.btnORSLicenseInfo, "btnORSLicenseInfo", "Info", 420, 210, 56, 22);
			this.btnORSLicenseInfo.MouseClick += new MouseEventHandler(this.btnORSLicenseInfo_MouseClick);
			// 
			// tabPageTracks
			// 
			addControl(this.tabPageTracks, this.lblTrackColor, "lblTrackColor", "Track colour:", 12, 14, 110, 16);
			addColorBox(this.tabPageTracks, this.pxbTrackColor, "pxbTrackColor", 130, 12);
			this.pxbTrackColor.Click += new System.EventHandler(this.PxbTrackColor_Click);
			addControl(this.tabPageTracks, this.chkAutoRetrieveElevation, "chkAutoRetrieveElevation", "Retrieve elevations automatically", 12, 46, 300, 20);
			addControl(this.tabPageTracks, this.chkConfirmTrackClose, "chkConfirmTrackClose", "Ask before closing an unsaved track", 12, 70, 300, 20);
			// 
			// tabOsm
			// 
			addControl(this.tabOsm, this.lblColors, "lblColors", "Colours:", 12, 14, 110, 16);
			addControl(this.tabOsm, this.lblColor1, "lblColor1", "1", 130, 14, 14, 16);
			addColorBox(this.tabOsm, this.pxbOsmDefaultMarkerColor1, "pxbOsmDefaultMarkerColor1", 146, 12);
			this.pxbOsmDefaultMarkerColor1.Click += new System.EventHandler(this.pxbColor1_Click);
			addControl(this.tabOsm, this.lblColor2, "lblColor2", "2", 200, 14, 14, 16);
			addColorBox(this.tabOsm, this.pxbOsmDefaultMarkerColor2, "pxbOsmDefaultMarkerColor2", 216, 12);
			this.pxbOsmDefaultMarkerColor2.Click += new System.EventHandler(this.pxbColor2_Click);
			addControl(this.tabOsm, this.lblPolylineWidth, "lblPolylineWidth", "Line width:", 12, 46, 110, 16);
			this.cmbPolylineLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPolylineLineWidth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			addControl(this.tabOsm, this.cmbPolylineLineWidth, "cmbPolylineLineWidth", null, 130, 43, 50, 21);
			addControl(this.tabOsm, this.pnlLineExample1, "pnlLineExample1", null, 200, 50, 120, 3);
			addControl(this.tabOsm, this.pnlLineExample2, "pnlLineExample2", null, 340, 50, 120, 3);
			addControl(this.tabOsm, this.lblPolygonWidth, "lblPolygonWidth", "Polygon border:", 12, 82, 110, 16);
			this.cmbPolygonLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPolygonLineWidth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			addControl(this.tabOsm, this.cmbPolygonLineWidth, "cmbPolygonLineWidth", null, 130, 79, 50, 21);
			addControl(this.tabOsm, this.pnlPolyExample1, "pnlPolyExample1", null, 200, 80, 120, 60);
			addControl(this.tabOsm, this.pnlPolyExample2, "pnlPolyExample2", null, 340, 80, 120, 60);
			addControl(this.tabOsm, this.lblFillTransparency, "lblFillTransparency", "Fill opacity:", 12, 160, 110, 16);
			this.trkFillTransparency.MaxValue = 255;
			this.trkFillTransparency.GradientBarColor = true;
			addControl(this.tabOsm, this.trkFillTransparency, "trkFillTransparency", null, 130, 154, 330, 26);
			this.cmbPolylineLineWidth.SelectedIndexChanged += new System.EventHandler(this.cmbPolylineLineWidth_SelectedIndexChanged);
			this.cmbPolygonLineWidth.SelectedIndexChanged += new System.EventHandler(this.cmbPolygonLineWidth_SelectedIndexChanged);
			this.trkFillTransparency.TextChanged += new System.EventHandler(this.trkFillTransparency_TextChanged);
			addControl(this.tabOsm, this.chkShowTagWindow, "chkShowTagWindow", "Show the tag window", 12, 196, 200, 20);
			this.chkShowTagWindow.CheckedChanged += new System.EventHandler(this.chkShowTagWindow_CheckedChanged);
			addControl(this.tabOsm, this.chkShowTagWindowAuto, "chkShowTagWindowAuto", "Open it automatically", 220, 196, 220, 20);
			addControl(this.tabOsm, this.chkShowOsmCenterOnWays, "chkShowOsmCenterOnWays", "Show the center of ways", 12, 220, 300, 20);
			// 
			// btnOk, btnCancel
			// 
			addControl(this, this.btnOk, "btnOk", "OK", 344, 364, 80, 26);
			this.btnOk.MouseClick += new MouseEventHandler(this.btnOk_MouseClick);
			addControl(this, this.btnCancel, "btnCancel", "Cancel", 432, 364, 80, 26);
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// Preferences
			// 
			this.ClientSize = new Size(520, 398);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Preferences";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Shown += new System.EventHandler(this.Preferences_Shown);
			((System.ComponentModel.ISupportInitialize)(this.spnSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMapCenterMarkerSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMapCenterMarkerLineWidth)).EndInit();
			this.tabPreferences.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
