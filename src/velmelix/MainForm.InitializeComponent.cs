/*
 * Creates, lays out and wires up the main map window's controls, menus, timers and background
 * workers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using QuaneLio;
using Timer = System.Windows.Forms.Timer;

namespace velmelix
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Layout stays suspended until every control is configured and added, so the form lays out
		/// once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			GraphicsPath zoomGraphPath = new GraphicsPath();
			GraphicsPath infoGraphPath = new GraphicsPath();
			MainMapControl = new GMapControl();
			txbLat = new TextBox();
			txbLon = new TextBox();
			lblLat = new Label();
			lblLon = new Label();
			lblSearch = new Label();
			menuStrip1 = new MenuStrip();
			fileToolStripMenuItem = new ToolStripMenuItem();
			toolStripMenuItem1 = new ToolStripMenuItem();
			saveMapToolStripMenuItem = new ToolStripMenuItem();
			printPreviewToolStripMenuItem = new ToolStripMenuItem();
			showMapAreaOrSelectionInGoogleEarthToolStripMenuItem = new ToolStripMenuItem();
			exitToolStripMenuItem = new ToolStripMenuItem();
			favouritesToolStripMenuItem = new ToolStripMenuItem();
			searchToolStripMenuItem = new ToolStripMenuItem();
			showHideFavouritesToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			editFavouritesToolStripMenuItem = new ToolStripMenuItem();
			editCategoriesToolStripMenuItem = new ToolStripMenuItem();
			makeTextLabelMenuItem5 = new ToolStripMenuItem();
			toolStripMenuItemFavCats = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			importFavsFromFileToolStripMenuItem = new ToolStripMenuItem();
			exportToolStripMenuItem = new ToolStripMenuItem();
			saveMapObjectsAsFavourites = new ToolStripMenuItem();
			saveOsmObjects = new ToolStripMenuItem();
			SavePois = new ToolStripMenuItem();
			toolStripSeparator4 = new ToolStripSeparator();
			ShowTipInfoToolStripMenuItem5 = new ToolStripMenuItem();
			toolStripSeparator9 = new ToolStripSeparator();
			weatherReportToolStripMenuItem = new ToolStripMenuItem();
			editWeatherStationsListToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator8 = new ToolStripSeparator();
			compressDatabaseToolStripMenuItem = new ToolStripMenuItem();
			tracksToolStripMenuItem = new ToolStripMenuItem();
			importGPXTrackToolStripMenuItem = new ToolStripMenuItem();
			importKMLTrackToolStripMenuItem = new ToolStripMenuItem();
			mergeTracks = new ToolStripMenuItem();
			saveTracksToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator6 = new ToolStripSeparator();
			showGradientsToolStripMenuItem = new ToolStripMenuItem();
			ShowTrackpointsToolStripMenuItem = new ToolStripMenuItem();
			updateElevationMenuItem = new ToolStripMenuItem();
			showElevationProfileToolStripMenuItem = new ToolStripMenuItem();
			showSpeedChartToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator7 = new ToolStripSeparator();
			uploadTrackToGpXchangeToolStripMenuItem = new ToolStripMenuItem();
			searchTracksInGpXchangeToolStripMenuItem = new ToolStripMenuItem();
			routesToolStripMenuItem = new ToolStripMenuItem();
			analyzeRoutesToolStripMenuItem = new ToolStripMenuItem();
			showElevationChartToolStripMenuItem = new ToolStripMenuItem();
			saveRoutesToolStripMenuItem = new ToolStripMenuItem();
			convertRouteToTrackToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator5 = new ToolStripSeparator();
			startStopHybridRoutingToolStripMenuItem = new ToolStripMenuItem();
			importHybridRouteToolStripMenuItem = new ToolStripMenuItem();
			saveHybridRouteAsGPXFileToolStripMenuItem = new ToolStripMenuItem();
			showHybridRouteElevationChartToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator10 = new ToolStripSeparator();
			showRoutesCollectionToolStripMenuItem = new ToolStripMenuItem();
			calculateIsolineFromMapCenterToolStripMenuItem = new ToolStripMenuItem();
			drawRadiusCircleAtMapCentreToolStripMenuItem = new ToolStripMenuItem();
			toolStripMenuItem2 = new ToolStripMenuItem();
			importWaypointsToolStripMenuItem = new ToolStripMenuItem();
			ImportWaypointsFromKml = new ToolStripMenuItem();
			toolStripMenuItem3 = new ToolStripMenuItem();
			toolStripMenuItem4 = new ToolStripMenuItem();
			generateWaypointsOnTrackToolStripMenuItem = new ToolStripMenuItem();
			showInfoTextOverWaypoint = new ToolStripMenuItem();
			mapObjectsMenuItem = new ToolStripMenuItem();
			ShowHideMapObjectsToolStripMenuItem = new ToolStripMenuItem();
			editMapObjectToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator14 = new ToolStripSeparator();
			addNewObjectToolStripMenuItem = new ToolStripMenuItem();
			importMapObjectsToolStripMenuItem = new ToolStripMenuItem();
			exportMapObjectsToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator13 = new ToolStripSeparator();
			mapObjectsDatabaseMaintenanceToolStripMenuItem = new ToolStripMenuItem();
			OsmToolsTolStripMenuItem = new ToolStripMenuItem();
			exploreOsmData = new ToolStripMenuItem();
			searchStreetsToolStripMenuItem = new ToolStripMenuItem();
			gotoOsmObject = new ToolStripMenuItem();
			toolStripSeparator12 = new ToolStripSeparator();
			saveRelationsAsTrackOrPolygons = new ToolStripMenuItem();
			ClearOsmObjects = new ToolStripMenuItem();
			toolStripSeparator11 = new ToolStripSeparator();
			openKeepRightToolStripMenuItem = new ToolStripMenuItem();
			openTagFinderToolStripMenuItem = new ToolStripMenuItem();
			editOpenStreetMapWithIDToolStripMenuItem = new ToolStripMenuItem();
			editOpenStreetMapWithJOSMToolStripMenuItem = new ToolStripMenuItem();
			helpToolStripMenuItem = new ToolStripMenuItem();
			quickStartToolStripMenuItem = new ToolStripMenuItem();
			buyALicenseKeyToolStripMenuItem = new ToolStripMenuItem();
			licenseInfoToolStripMenuItem = new ToolStripMenuItem();
			CheckForUpdatetoolStripMenuItem5 = new ToolStripMenuItem();
			openWebsite = new ToolStripMenuItem();
			sendFeedback = new ToolStripMenuItem();
			aboutToolStripMenuItem = new ToolStripMenuItem();
			moreToolStripMenuItem = new ToolStripMenuItem();
			testToolStripMenuItem = new ToolStripMenuItem();
			pnlSearch = new Panel();
			btnSearchPois = new FendaBex();
			btnSearchStreets = new FendaBex();
			btnSearchLocation1 = new FendaBex();
			btnGoForth = new Button();
			btnClearSearch = new Button();
			btnGoBack = new Button();
			cmbSearch = new ComboBox();
			pnlRouting = new Panel();
			btnHybridRouting1 = new FendaBex();
			btnRoutingA = new Button();
			btnReverseRoute = new Button();
			btnWaypoint1 = new Button();
			btnRoutingBicycle = new Button();
			btnRoutingB = new Button();
			btnWholeRoute = new Button();
			btnRoutingCar = new Button();
			btnRoutingFoot = new Button();
			btnDeleteRoute = new Button();
			lblRouting = new Label();
			toolTip1 = new ToolTip(components);
			lblMarkers = new Label();
			lblFavourites = new Label();
			lblTracks = new Label();
			btnAllTracks = new Button();
			btnTrackLock = new Button();
			btnDraw = new Button();
			btnClearTracks = new Button();
			btnProperties = new Button();
			btnSearchFavourites = new Button();
			btnShowFavourites = new Button();
			btnGeel = new Button();
			btnZoomToMarkers = new Button();
			btnRood = new Button();
			btnGroen = new Button();
			btnBlauw = new Button();
			btnClearMarkers = new Button();
			btnDeviceLocation = new FendaBex();
			btnEditBookmarks = new FendaBex();
			btnQuickmap4Edit = new FendaBex();
			btnQuickmap3Edit = new FendaBex();
			btnQuickmap2Edit = new FendaBex();
			btnQuickmap1Edit = new FendaBex();
			btnQuickmap4 = new FendaBex();
			btnQuickmap3 = new FendaBex();
			btnQuickmap2 = new FendaBex();
			btnQuickmap1 = new FendaBex();
			btnGoogleEarth = new FendaBex();
			btnCrossMapzz = new FendaBex();
			btnMapProviderName = new FendaBex();
			btnRefresh = new FendaBex();
			zoomControl1 = new RoZoom();
			btnMapMagnifier = new FendaBex();
			tmrWait = new Timer(components);
			lblORS = new Label();
			lblMapQuest = new Label();
			lblGoogle = new Label();
			lblDistanceGPXRoute = new Label();
			lblGPXRoute = new Label();
			lblDistanceGPXTrack = new Label();
			lblGPXTrack = new Label();
			tmrInfo = new Timer(components);
			pnlMarkers = new Panel();
			helpProvider1 = new HelpProvider();
			tmrLongClick = new Timer(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			editfav = new ToolStripMenuItem();
			delfav = new ToolStripMenuItem();
			openLink = new ToolStripMenuItem();
			favpics = new ToolStripMenuItem();
			toolStripSeparator16 = new ToolStripSeparator();
			EditWpName = new ToolStripMenuItem();
			insertHRWaypoint = new ToolStripMenuItem();
			InsertHrManualPoint = new ToolStripMenuItem();
			RemoveHybridRouteWaypoint = new ToolStripMenuItem();
			RecalculateHrSegment = new ToolStripMenuItem();
			RemoveRoutepoint = new ToolStripMenuItem();
			ConvertManualSegmentToAuto = new ToolStripMenuItem();
			ConvertAutomaticSegmentToManual = new ToolStripMenuItem();
			EditMapObjectContextMenuItem = new ToolStripMenuItem();
			sep2 = new ToolStripSeparator();
			streetview = new ToolStripMenuItem();
			addBookmarkToolStripMenuItem5 = new ToolStripMenuItem();
			ShowQrCodeMenuItem5 = new ToolStripMenuItem();
			elevation = new ToolStripMenuItem();
			GenerateEleProfileToolStripMenuItem5 = new ToolStripMenuItem();
			weather = new ToolStripMenuItem();
			info = new ToolStripMenuItem();
			toolStripMenuItemMapAnchor = new ToolStripMenuItem();
			isolineMenuItem = new ToolStripMenuItem();
			ShowLocalTime = new ToolStripMenuItem();
			sep1 = new ToolStripSeparator();
			start = new ToolStripMenuItem();
			destination = new ToolStripMenuItem();
			sep9 = new ToolStripSeparator();
			editWaypoint = new ToolStripMenuItem();
			deleteWaypoint = new ToolStripMenuItem();
			addtoweather = new ToolStripMenuItem();
			sep3 = new ToolStripSeparator();
			addtp = new ToolStripMenuItem();
			remtp = new ToolStripMenuItem();
			remtrack = new ToolStripMenuItem();
			remtrackbefore = new ToolStripMenuItem();
			remtrackafter = new ToolStripMenuItem();
			splittrack = new ToolStripMenuItem();
			extendtrack = new ToolStripMenuItem();
			reversetrack = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			removeMapMarker = new ToolStripMenuItem();
			undo = new ToolStripMenuItem();
			redo = new ToolStripMenuItem();
			addRouteToRouteCollection = new ToolStripMenuItem();
			pnlFavourites = new Panel();
			lblMouseLat = new Label();
			lblMouseLblLat = new Label();
			lblMouseLblLon = new Label();
			lblMouseLon = new Label();
			bgwAltitude = new BackgroundWorker();
			bgwGeoInfo = new BackgroundWorker();
			pnlTracks = new Panel();
			geoTooltip = new ToolTip(components);
			tmrGeoToolTip = new Timer(components);
			toolStripMenuItem6 = new ToolStripMenuItem();
			helloToolStripMenuItem = new ToolStripMenuItem();
			lblDistanceMapquestShortest = new FendaBex();
			lblDistanceMapquest = new FendaBex();
			lblInfo = new RoLabel();
			btnShortestRoute = new RoMaskedPicture();
			btnSelectBookmark = new FendaBex();
			lblDistanceORS = new FendaBex();
			btnFastestRoute = new RoMaskedPicture();
			lblDistanceGoogle = new FendaBex();
			menuStrip1.SuspendLayout();
			pnlSearch.SuspendLayout();
			pnlRouting.SuspendLayout();
			pnlMarkers.SuspendLayout();
			contextMenuStrip1.SuspendLayout();
			pnlFavourites.SuspendLayout();
			pnlTracks.SuspendLayout();
			SuspendLayout();

			// MainMapControl
			MainMapControl.AllowDrop = true;
			MainMapControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			MainMapControl.BackColor = Color.Transparent;
			MainMapControl.BackgroundImageLayout = ImageLayout.Zoom;
			MainMapControl.Bearing = 0F;
			MainMapControl.BorderStyle = BorderStyle.FixedSingle;
			MainMapControl.CanDragMap = true;
			MainMapControl.Cursor = Cursors.Default;
			MainMapControl.EmptyTileColor = Color.LightSteelBlue;
			MainMapControl.GrayScaleMode = false;
			MainMapControl.HelperLineOption = HelperLineOptions.DontShow;
			MainMapControl.ImeMode = ImeMode.On;
			MainMapControl.LevelsKeepInMemmory = 5;
			MainMapControl.Location = new Point(2, 25);
			MainMapControl.MapCenterMarkerColor = Color.Yellow;
			MainMapControl.MapCenterMarkerLineWidth = 5;
			MainMapControl.MapCenterMarkerSize = 40;
			MainMapControl.MapCenterMarkerStyle = MapCenterMarkerStyles.Cross;
			MainMapControl.Margin = new Padding(0);
			MainMapControl.MarkersEnabled = true;
			MainMapControl.MaxZoom = 23;
			MainMapControl.MinZoom = 4;
			MainMapControl.MouseWheelZoomEnabled = true;
			MainMapControl.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
			MainMapControl.Name = "MainMapControl";
			MainMapControl.NegativeMode = false;
			MainMapControl.PolygonsEnabled = true;
			MainMapControl.RetryLoadTile = 0;
			MainMapControl.RoutesEnabled = true;
			MainMapControl.ScaleMode = ScaleModes.Integer;
			MainMapControl.SelectedAreaFillColor = Color.Transparent;
			MainMapControl.ShowTileGridLines = false;
			MainMapControl.Size = new Size(739, 684);
			MainMapControl.TabIndex = 0;
			MainMapControl.Zoom = 12D;
			MainMapControl.OnRouteEnter += MainMapControl_OnRouteEnter;
			MainMapControl.OnRouteLeave += MainMapControl_OnRouteLeave;
			MainMapControl.OnSelectionChange += MainMapControl_OnSelectionChange;
			MainMapControl.OnPolygonEnter += MainMapControl_OnPolygonEnter;
			MainMapControl.OnPolygonLeave += MainMapControl_OnPolygonLeave;
			MainMapControl.OnPositionChanged += GMapControl1OnPositionChanged;
			MainMapControl.OnMapDrag += MainMapControlOnMapDrag;
			MainMapControl.OnMapZoomChanged += GMapControl1OnMapZoomChanged;
			MainMapControl.LocationChanged += MainMapControl_LocationChanged;
			MainMapControl.KeyDown += MainMapControl_KeyDown;
			MainMapControl.KeyPress += MainMapControlKeyPress;
			MainMapControl.KeyUp += MainMapControl_KeyUp;
			MainMapControl.MouseDoubleClick += GMapControl1MouseDoubleClick;
			MainMapControl.MouseDown += GMapControl1MouseDown;
			MainMapControl.MouseEnter += MainMapControl_MouseEnter;
			MainMapControl.MouseHover += MainMapControl_MouseHover;
			MainMapControl.MouseMove += GMapControl1MouseMove;
			MainMapControl.MouseUp += GMapControl1MouseUp;
			MainMapControl.Resize += MainMapControl_Resize;

			// txbLat
			txbLat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txbLat.Location = new Point(34, 47);
			txbLat.Name = "txbLat";
			txbLat.Size = new Size(64, 20);
			txbLat.TabIndex = 1;
			toolTip1.SetToolTip(txbLat, "Type a latitude coordinate to search for");
			txbLat.TextChanged += TxbLatTextChanged;
			txbLat.KeyPress += txbLat_KeyPress;

			// txbLon
			txbLon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txbLon.Location = new Point(34, 69);
			txbLon.Name = "txbLon";
			txbLon.Size = new Size(64, 20);
			txbLon.TabIndex = 2;
			toolTip1.SetToolTip(txbLon, "Type a longitude coordinate to search for");
			txbLon.TextChanged += TxbLonTextChanged;
			txbLon.KeyPress += txbLon_KeyPress;

			// lblLat
			lblLat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblLat.AutoSize = true;
			lblLat.Location = new Point(3, 52);
			lblLat.Name = "lblLat";
			lblLat.Size = new Size(25, 13);
			lblLat.TabIndex = 6;
			lblLat.Text = "Lat.";

			// lblLon
			lblLon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblLon.AutoSize = true;
			lblLon.Location = new Point(3, 74);
			lblLon.Name = "lblLon";
			lblLon.Size = new Size(28, 13);
			lblLon.TabIndex = 7;
			lblLon.Text = "Lon.";

			// lblSearch
			lblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblSearch.BackColor = Color.Gray;
			lblSearch.BorderStyle = BorderStyle.FixedSingle;
			lblSearch.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblSearch.ForeColor = Color.FromArgb(224, 224, 224);
			lblSearch.Location = new Point(744, 115);
			lblSearch.Name = "lblSearch";
			lblSearch.Size = new Size(102, 16);
			lblSearch.TabIndex = 25;
			lblSearch.Text = "Search";
			toolTip1.SetToolTip(lblSearch, "Click to expand / collapse");
			lblSearch.Click += LblSearchClick;

			// menuStrip1
			menuStrip1.AutoSize = false;
			menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, favouritesToolStripMenuItem, tracksToolStripMenuItem, routesToolStripMenuItem, toolStripMenuItem2, mapObjectsMenuItem, OsmToolsTolStripMenuItem, helpToolStripMenuItem });
			menuStrip1.Location = new Point(2, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Padding = new Padding(0, 2, 0, 2);
			menuStrip1.Size = new Size(848, 23);
			menuStrip1.TabIndex = 28;
			menuStrip1.Text = "menuStrip1";
			menuStrip1.ItemClicked += menuStrip1_ItemClicked;

			// fileToolStripMenuItem
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, saveMapToolStripMenuItem, printPreviewToolStripMenuItem, showMapAreaOrSelectionInGoogleEarthToolStripMenuItem, exitToolStripMenuItem });
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			fileToolStripMenuItem.Padding = new Padding(1);
			fileToolStripMenuItem.Size = new Size(31, 19);
			fileToolStripMenuItem.Text = "File";

			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(258, 22);
			toolStripMenuItem1.Text = "Preferences";
			toolStripMenuItem1.Click += SettingsToolStripMenuItemClick;

			saveMapToolStripMenuItem.Name = "saveMapToolStripMenuItem";
			saveMapToolStripMenuItem.Size = new Size(258, 22);
			saveMapToolStripMenuItem.Text = "Save / Print map";
			saveMapToolStripMenuItem.Click += SaveMapToolStripMenuItem_Click;

			printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			printPreviewToolStripMenuItem.Size = new Size(258, 22);
			printPreviewToolStripMenuItem.Text = "Print preview";
			printPreviewToolStripMenuItem.Click += PrintPreviewToolStripMenuItemClick;

			showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Name = "showMapAreaOrSelectionInGoogleEarthToolStripMenuItem";
			showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Size = new Size(258, 22);
			showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Text = "Show selected area in Google Earth";
			showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Click += ShowMapAreaOrSelectionInGoogleEarthToolStripMenuItemClick;

			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			exitToolStripMenuItem.Size = new Size(258, 22);
			exitToolStripMenuItem.Text = "Exit";
			exitToolStripMenuItem.Click += ExitToolStripMenuItem_Click;

			// favouritesToolStripMenuItem
			favouritesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { searchToolStripMenuItem, showHideFavouritesToolStripMenuItem, toolStripSeparator1, editFavouritesToolStripMenuItem, editCategoriesToolStripMenuItem, makeTextLabelMenuItem5, toolStripMenuItemFavCats, toolStripSeparator2, importFavsFromFileToolStripMenuItem, exportToolStripMenuItem, saveMapObjectsAsFavourites, saveOsmObjects, SavePois, toolStripSeparator4, ShowTipInfoToolStripMenuItem5, toolStripSeparator9, weatherReportToolStripMenuItem, editWeatherStationsListToolStripMenuItem, toolStripSeparator8, compressDatabaseToolStripMenuItem });
			favouritesToolStripMenuItem.Name = "favouritesToolStripMenuItem";
			favouritesToolStripMenuItem.Padding = new Padding(1);
			favouritesToolStripMenuItem.Size = new Size(67, 19);
			favouritesToolStripMenuItem.Text = "Favourites";

			searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			searchToolStripMenuItem.Size = new Size(237, 22);
			searchToolStripMenuItem.Text = "Search";
			searchToolStripMenuItem.Click += SearchToolStripMenuItemClick;

			showHideFavouritesToolStripMenuItem.Name = "showHideFavouritesToolStripMenuItem";
			showHideFavouritesToolStripMenuItem.Size = new Size(237, 22);
			showHideFavouritesToolStripMenuItem.Text = "Show/Hide";
			showHideFavouritesToolStripMenuItem.Click += ShowHideFavouritesToolStripMenuItemClick;

			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(234, 6);

			editFavouritesToolStripMenuItem.Name = "editFavouritesToolStripMenuItem";
			editFavouritesToolStripMenuItem.Size = new Size(237, 22);
			editFavouritesToolStripMenuItem.Text = "Edit favourites";
			editFavouritesToolStripMenuItem.Click += EditFavouritesToolStripMenuItemClick;

			editCategoriesToolStripMenuItem.Name = "editCategoriesToolStripMenuItem";
			editCategoriesToolStripMenuItem.Size = new Size(237, 22);
			editCategoriesToolStripMenuItem.Text = "Edit categories";
			editCategoriesToolStripMenuItem.Click += EditCategoriesToolStripMenuItemClick;

			makeTextLabelMenuItem5.Name = "makeTextLabelMenuItem5";
			makeTextLabelMenuItem5.Size = new Size(237, 22);
			makeTextLabelMenuItem5.Text = "Make text label for categories";
			makeTextLabelMenuItem5.Click += makeTextLabelToolStripMenuItem_Click;

			toolStripMenuItemFavCats.Name = "toolStripMenuItemFavCats";
			toolStripMenuItemFavCats.Size = new Size(237, 22);
			toolStripMenuItemFavCats.Text = "Manage category assignments";
			toolStripMenuItemFavCats.Click += ToolStripMenuItemFavCatsClick;

			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(234, 6);

			importFavsFromFileToolStripMenuItem.Name = "importFavsFromFileToolStripMenuItem";
			importFavsFromFileToolStripMenuItem.Size = new Size(237, 22);
			importFavsFromFileToolStripMenuItem.Text = "Import from GPX file";
			importFavsFromFileToolStripMenuItem.Click += ImportFavsFromFileToolStripMenuItemClick;

			exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			exportToolStripMenuItem.Size = new Size(237, 22);
			exportToolStripMenuItem.Text = "Export to GPX or KML file";
			exportToolStripMenuItem.Click += ExportToolStripMenuItemClick;

			saveMapObjectsAsFavourites.Name = "saveMapObjectsAsFavourites";
			saveMapObjectsAsFavourites.Size = new Size(237, 22);
			saveMapObjectsAsFavourites.Text = "Save map objects as favourites";
			saveMapObjectsAsFavourites.Click += saveMapObjectsAsFavourites_Click;

			saveOsmObjects.Name = "saveOsmObjects";
			saveOsmObjects.Size = new Size(237, 22);
			saveOsmObjects.Text = "Save OSM objects as favourites";
			saveOsmObjects.Click += saveOsmObjects_Click;

			SavePois.Name = "SavePois";
			SavePois.Size = new Size(237, 22);
			SavePois.Text = "Save POIs as favourites";
			SavePois.Click += SavePoisClick;

			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(234, 6);

			ShowTipInfoToolStripMenuItem5.Name = "ShowTipInfoToolStripMenuItem5";
			ShowTipInfoToolStripMenuItem5.Size = new Size(237, 22);
			ShowTipInfoToolStripMenuItem5.Text = "Show tip info ...";
			ShowTipInfoToolStripMenuItem5.Click += ShowTipInfoToolStripMenuItem5_Click;

			toolStripSeparator9.Name = "toolStripSeparator9";
			toolStripSeparator9.Size = new Size(234, 6);

			weatherReportToolStripMenuItem.Name = "weatherReportToolStripMenuItem";
			weatherReportToolStripMenuItem.Size = new Size(237, 22);
			weatherReportToolStripMenuItem.Text = "Weather report";
			weatherReportToolStripMenuItem.Click += WeatherReportToolStripMenuItemClick;

			editWeatherStationsListToolStripMenuItem.Name = "editWeatherStationsListToolStripMenuItem";
			editWeatherStationsListToolStripMenuItem.Size = new Size(237, 22);
			editWeatherStationsListToolStripMenuItem.Text = "Edit weather report locations";
			editWeatherStationsListToolStripMenuItem.Click += EditWeatherStationsListToolStripMenuItemClick;

			toolStripSeparator8.Name = "toolStripSeparator8";
			toolStripSeparator8.Size = new Size(234, 6);

			compressDatabaseToolStripMenuItem.Name = "compressDatabaseToolStripMenuItem";
			compressDatabaseToolStripMenuItem.Size = new Size(237, 22);
			compressDatabaseToolStripMenuItem.Text = "Database maintenance";
			compressDatabaseToolStripMenuItem.Click += CompressDatabaseToolStripMenuItemClick;

			// tracksToolStripMenuItem
			tracksToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { importGPXTrackToolStripMenuItem, importKMLTrackToolStripMenuItem, mergeTracks, saveTracksToolStripMenuItem, toolStripSeparator6, showGradientsToolStripMenuItem, ShowTrackpointsToolStripMenuItem, updateElevationMenuItem, showElevationProfileToolStripMenuItem, showSpeedChartToolStripMenuItem, toolStripSeparator7, uploadTrackToGpXchangeToolStripMenuItem, searchTracksInGpXchangeToolStripMenuItem });
			tracksToolStripMenuItem.Name = "tracksToolStripMenuItem";
			tracksToolStripMenuItem.Padding = new Padding(1);
			tracksToolStripMenuItem.Size = new Size(45, 19);
			tracksToolStripMenuItem.Text = "Tracks";

			importGPXTrackToolStripMenuItem.Name = "importGPXTrackToolStripMenuItem";
			importGPXTrackToolStripMenuItem.Size = new Size(321, 22);
			importGPXTrackToolStripMenuItem.Text = "Import GPX file";
			importGPXTrackToolStripMenuItem.Click += ImportGPXTrackToolStripMenuItemClick;

			importKMLTrackToolStripMenuItem.Name = "importKMLTrackToolStripMenuItem";
			importKMLTrackToolStripMenuItem.Size = new Size(321, 22);
			importKMLTrackToolStripMenuItem.Text = "Import KML file";
			importKMLTrackToolStripMenuItem.Click += ImportKMLTrackToolStripMenuItemClick;

			mergeTracks.Name = "mergeTracks";
			mergeTracks.Size = new Size(321, 22);
			mergeTracks.Text = "Merge two tracks";
			mergeTracks.Click += mergeTracks_Click;

			saveTracksToolStripMenuItem.Name = "saveTracksToolStripMenuItem";
			saveTracksToolStripMenuItem.Size = new Size(321, 22);
			saveTracksToolStripMenuItem.Text = "Export tracks and waypoints";
			saveTracksToolStripMenuItem.Click += SaveTracksToolStripMenuItemClick;

			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new Size(318, 6);

			showGradientsToolStripMenuItem.Name = "showGradientsToolStripMenuItem";
			showGradientsToolStripMenuItem.Size = new Size(321, 22);
			showGradientsToolStripMenuItem.Text = "Show gradients";
			showGradientsToolStripMenuItem.Click += ShowGradientsToolStripMenuItemClick;

			ShowTrackpointsToolStripMenuItem.Name = "ShowTrackpointsToolStripMenuItem";
			ShowTrackpointsToolStripMenuItem.Size = new Size(321, 22);
			ShowTrackpointsToolStripMenuItem.Text = "Show trackpoints on tracks";
			ShowTrackpointsToolStripMenuItem.Click += ShowTrackpointstoolStripMenuItem_Click;

			updateElevationMenuItem.Name = "updateElevationMenuItem";
			updateElevationMenuItem.Size = new Size(321, 22);
			updateElevationMenuItem.Text = "Update elevation";
			updateElevationMenuItem.Click += UpdateElevationMenuItemClick;

			showElevationProfileToolStripMenuItem.Name = "showElevationProfileToolStripMenuItem";
			showElevationProfileToolStripMenuItem.Size = new Size(321, 22);
			showElevationProfileToolStripMenuItem.Text = "Show track elevation chart";
			showElevationProfileToolStripMenuItem.Click += ShowTrackElevationChartToolStripMenuItemClick;

			showSpeedChartToolStripMenuItem.Name = "showSpeedChartToolStripMenuItem";
			showSpeedChartToolStripMenuItem.Size = new Size(321, 22);
			showSpeedChartToolStripMenuItem.Text = "Show track speed chart";
			showSpeedChartToolStripMenuItem.Click += ShowSpeedChartToolStripMenuItemClick;

			toolStripSeparator7.Name = "toolStripSeparator7";
			toolStripSeparator7.Size = new Size(318, 6);
			toolStripSeparator7.Visible = false;

			uploadTrackToGpXchangeToolStripMenuItem.Name = "uploadTrackToGpXchangeToolStripMenuItem";
			uploadTrackToGpXchangeToolStripMenuItem.Size = new Size(321, 22);
			uploadTrackToGpXchangeToolStripMenuItem.Text = "Upload track to the JustTrackzz database";
			uploadTrackToGpXchangeToolStripMenuItem.Visible = false;

			searchTracksInGpXchangeToolStripMenuItem.Name = "searchTracksInGpXchangeToolStripMenuItem";
			searchTracksInGpXchangeToolStripMenuItem.Size = new Size(321, 22);
			searchTracksInGpXchangeToolStripMenuItem.Text = "Download tracks from the JustTrackzz database";
			searchTracksInGpXchangeToolStripMenuItem.Visible = false;

			// routesToolStripMenuItem
			routesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { analyzeRoutesToolStripMenuItem, showElevationChartToolStripMenuItem, saveRoutesToolStripMenuItem, convertRouteToTrackToolStripMenuItem, toolStripSeparator5, startStopHybridRoutingToolStripMenuItem, importHybridRouteToolStripMenuItem, saveHybridRouteAsGPXFileToolStripMenuItem, showHybridRouteElevationChartToolStripMenuItem, toolStripSeparator10, showRoutesCollectionToolStripMenuItem, calculateIsolineFromMapCenterToolStripMenuItem, drawRadiusCircleAtMapCentreToolStripMenuItem });
			routesToolStripMenuItem.Name = "routesToolStripMenuItem";
			routesToolStripMenuItem.Padding = new Padding(1);
			routesToolStripMenuItem.Size = new Size(49, 19);
			routesToolStripMenuItem.Text = "Routes";

			analyzeRoutesToolStripMenuItem.Name = "analyzeRoutesToolStripMenuItem";
			analyzeRoutesToolStripMenuItem.Size = new Size(288, 22);
			analyzeRoutesToolStripMenuItem.Text = "Analyze routes";
			analyzeRoutesToolStripMenuItem.Click += AnalyzeRoutesToolStripMenuItemClick;

			showElevationChartToolStripMenuItem.Name = "showElevationChartToolStripMenuItem";
			showElevationChartToolStripMenuItem.Size = new Size(288, 22);
			showElevationChartToolStripMenuItem.Text = "Show route elevation chart";
			showElevationChartToolStripMenuItem.Click += ShowRouteElevationChartToolStripMenuItemClick;

			saveRoutesToolStripMenuItem.Name = "saveRoutesToolStripMenuItem";
			saveRoutesToolStripMenuItem.Size = new Size(288, 22);
			saveRoutesToolStripMenuItem.Text = "Export route(s)";
			saveRoutesToolStripMenuItem.Click += SaveRoutesToolStripMenuItemClick;

			convertRouteToTrackToolStripMenuItem.Name = "convertRouteToTrackToolStripMenuItem";
			convertRouteToTrackToolStripMenuItem.Size = new Size(288, 22);
			convertRouteToTrackToolStripMenuItem.Text = "Convert route to track";
			convertRouteToTrackToolStripMenuItem.Click += ConvertRouteToTrackToolStripMenuItemClick;

			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(285, 6);

			startStopHybridRoutingToolStripMenuItem.Name = "startStopHybridRoutingToolStripMenuItem";
			startStopHybridRoutingToolStripMenuItem.Size = new Size(288, 22);
			startStopHybridRoutingToolStripMenuItem.Text = "Start / stop hybrid routing";
			startStopHybridRoutingToolStripMenuItem.Click += StartStopHybridRoutingToolStripMenuItemClick;

			importHybridRouteToolStripMenuItem.Name = "importHybridRouteToolStripMenuItem";
			importHybridRouteToolStripMenuItem.Size = new Size(288, 22);
			importHybridRouteToolStripMenuItem.Text = "Import hybrid route";
			importHybridRouteToolStripMenuItem.Click += ImportHybridRouteToolStripMenuItemClick;

			saveHybridRouteAsGPXFileToolStripMenuItem.Name = "saveHybridRouteAsGPXFileToolStripMenuItem";
			saveHybridRouteAsGPXFileToolStripMenuItem.Size = new Size(288, 22);
			saveHybridRouteAsGPXFileToolStripMenuItem.Text = "Save hybrid route to GPX file";
			saveHybridRouteAsGPXFileToolStripMenuItem.Click += SaveHybridRouteAsGPXFileToolStripMenuItemClick;

			showHybridRouteElevationChartToolStripMenuItem.Name = "showHybridRouteElevationChartToolStripMenuItem";
			showHybridRouteElevationChartToolStripMenuItem.Size = new Size(288, 22);
			showHybridRouteElevationChartToolStripMenuItem.Text = "Show hybrid route elevation chart";
			showHybridRouteElevationChartToolStripMenuItem.Click += ShowHybridRouteElevationChartToolStripMenuItemClick;

			toolStripSeparator10.Name = "toolStripSeparator10";
			toolStripSeparator10.Size = new Size(285, 6);
			toolStripSeparator10.Visible = false;

			showRoutesCollectionToolStripMenuItem.Name = "showRoutesCollectionToolStripMenuItem";
			showRoutesCollectionToolStripMenuItem.Size = new Size(288, 22);
			showRoutesCollectionToolStripMenuItem.Text = "Show routes collection";
			showRoutesCollectionToolStripMenuItem.Visible = false;
			showRoutesCollectionToolStripMenuItem.Click += ShowRoutesCollectionToolStripMenuItemClick;

			calculateIsolineFromMapCenterToolStripMenuItem.Name = "calculateIsolineFromMapCenterToolStripMenuItem";
			calculateIsolineFromMapCenterToolStripMenuItem.Size = new Size(288, 22);
			calculateIsolineFromMapCenterToolStripMenuItem.Text = "Calculate routes isoline from map centre";
			calculateIsolineFromMapCenterToolStripMenuItem.Click += calculateIsolineFromMapCenterToolStripMenuItem_Click;

			drawRadiusCircleAtMapCentreToolStripMenuItem.Name = "drawRadiusCircleAtMapCentreToolStripMenuItem";
			drawRadiusCircleAtMapCentreToolStripMenuItem.Size = new Size(288, 22);
			drawRadiusCircleAtMapCentreToolStripMenuItem.Text = "Draw radius circle at map centre";
			drawRadiusCircleAtMapCentreToolStripMenuItem.Click += drawRadiusCircleAtMapCentreToolStripMenuItem_Click;

			// toolStripMenuItem2 (waypoints)
			toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { importWaypointsToolStripMenuItem, ImportWaypointsFromKml, toolStripMenuItem3, toolStripMenuItem4, generateWaypointsOnTrackToolStripMenuItem, showInfoTextOverWaypoint });
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Padding = new Padding(1);
			toolStripMenuItem2.Size = new Size(69, 19);
			toolStripMenuItem2.Text = "Waypoints";

			importWaypointsToolStripMenuItem.Name = "importWaypointsToolStripMenuItem";
			importWaypointsToolStripMenuItem.Size = new Size(306, 22);
			importWaypointsToolStripMenuItem.Text = "Import from GPX file";
			importWaypointsToolStripMenuItem.Click += ImportWaypointsToolStripMenuItemClick;

			ImportWaypointsFromKml.Name = "ImportWaypointsFromKml";
			ImportWaypointsFromKml.Size = new Size(306, 22);
			ImportWaypointsFromKml.Text = "Import from KML file";
			ImportWaypointsFromKml.Click += ImportWaypointsFromKmlClick;

			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new Size(306, 22);
			toolStripMenuItem3.Text = "Export waypoints to file";
			toolStripMenuItem3.Click += SaveWaypointsClick;

			toolStripMenuItem4.Name = "toolStripMenuItem4";
			toolStripMenuItem4.Size = new Size(306, 22);
			toolStripMenuItem4.Text = "Edit waypoints list";
			toolStripMenuItem4.Click += WaypointEditClick;

			generateWaypointsOnTrackToolStripMenuItem.Name = "generateWaypointsOnTrackToolStripMenuItem";
			generateWaypointsOnTrackToolStripMenuItem.Size = new Size(306, 22);
			generateWaypointsOnTrackToolStripMenuItem.Text = "Generate waypoints on route / track";
			generateWaypointsOnTrackToolStripMenuItem.Click += GenerateWaypointsOnTrackToolStripMenuItemClick;

			showInfoTextOverWaypoint.Name = "showInfoTextOverWaypoint";
			showInfoTextOverWaypoint.Size = new Size(306, 22);
			showInfoTextOverWaypoint.Text = "Show info text over Hybrid Route waypoints";
			showInfoTextOverWaypoint.Click += ShowInfoTextOverWaypoint_Click;

			// mapObjectsMenuItem
			mapObjectsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ShowHideMapObjectsToolStripMenuItem, editMapObjectToolStripMenuItem, toolStripSeparator14, addNewObjectToolStripMenuItem, importMapObjectsToolStripMenuItem, exportMapObjectsToolStripMenuItem, toolStripSeparator13, mapObjectsDatabaseMaintenanceToolStripMenuItem });
			mapObjectsMenuItem.Name = "mapObjectsMenuItem";
			mapObjectsMenuItem.Size = new Size(84, 19);
			mapObjectsMenuItem.Text = "Map objects";

			ShowHideMapObjectsToolStripMenuItem.Name = "ShowHideMapObjectsToolStripMenuItem";
			ShowHideMapObjectsToolStripMenuItem.Size = new Size(225, 22);
			ShowHideMapObjectsToolStripMenuItem.Text = "Show / Hide map objects";
			ShowHideMapObjectsToolStripMenuItem.Click += ShowHideMapObjectsToolStripMenuItem_Click;

			editMapObjectToolStripMenuItem.Name = "editMapObjectToolStripMenuItem";
			editMapObjectToolStripMenuItem.Size = new Size(225, 22);
			editMapObjectToolStripMenuItem.Text = "Edit map objects";
			editMapObjectToolStripMenuItem.Click += editMapObjectToolStripMenuItem_Click;

			toolStripSeparator14.Name = "toolStripSeparator14";
			toolStripSeparator14.Size = new Size(222, 6);

			addNewObjectToolStripMenuItem.Name = "addNewObjectToolStripMenuItem";
			addNewObjectToolStripMenuItem.Size = new Size(225, 22);
			addNewObjectToolStripMenuItem.Text = "Add new objects from tracks";
			addNewObjectToolStripMenuItem.Click += addNewObjectToolStripMenuItem_Click;

			importMapObjectsToolStripMenuItem.Name = "importMapObjectsToolStripMenuItem";
			importMapObjectsToolStripMenuItem.Size = new Size(225, 22);
			importMapObjectsToolStripMenuItem.Text = "Import map objects";
			importMapObjectsToolStripMenuItem.Click += importMapObjectsToolStripMenuItem_Click;

			exportMapObjectsToolStripMenuItem.Name = "exportMapObjectsToolStripMenuItem";
			exportMapObjectsToolStripMenuItem.Size = new Size(225, 22);
			exportMapObjectsToolStripMenuItem.Text = "Export map objects";
			exportMapObjectsToolStripMenuItem.Click += exportMapObjectsToolStripMenuItem_Click;

			toolStripSeparator13.Name = "toolStripSeparator13";
			toolStripSeparator13.Size = new Size(222, 6);

			mapObjectsDatabaseMaintenanceToolStripMenuItem.Name = "mapObjectsDatabaseMaintenanceToolStripMenuItem";
			mapObjectsDatabaseMaintenanceToolStripMenuItem.Size = new Size(225, 22);
			mapObjectsDatabaseMaintenanceToolStripMenuItem.Text = "Database maintenance";
			mapObjectsDatabaseMaintenanceToolStripMenuItem.Click += mapObjectsDatabaseMaintenanceToolStripMenuItem_Click;

			// OsmToolsTolStripMenuItem
			OsmToolsTolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { exploreOsmData, searchStreetsToolStripMenuItem, gotoOsmObject, toolStripSeparator12, saveRelationsAsTrackOrPolygons, ClearOsmObjects, toolStripSeparator11, openKeepRightToolStripMenuItem, openTagFinderToolStripMenuItem, editOpenStreetMapWithIDToolStripMenuItem, editOpenStreetMapWithJOSMToolStripMenuItem });
			OsmToolsTolStripMenuItem.Name = "OsmToolsTolStripMenuItem";
			OsmToolsTolStripMenuItem.Padding = new Padding(1);
			OsmToolsTolStripMenuItem.Size = new Size(96, 19);
			OsmToolsTolStripMenuItem.Text = "OpenStreetMap";

			exploreOsmData.Name = "exploreOsmData";
			exploreOsmData.Size = new Size(312, 22);
			exploreOsmData.Text = "Explore OpenStreetMap features";
			exploreOsmData.Click += exploreOsmData_Click;

			searchStreetsToolStripMenuItem.Name = "searchStreetsToolStripMenuItem";
			searchStreetsToolStripMenuItem.Size = new Size(312, 22);
			searchStreetsToolStripMenuItem.Text = "Search streets";
			searchStreetsToolStripMenuItem.Click += searchStreetsToolStripMenuItem_Click;

			gotoOsmObject.Name = "gotoOsmObject";
			gotoOsmObject.Size = new Size(312, 22);
			gotoOsmObject.Text = "Goto OSM object by object id";
			gotoOsmObject.Click += gotoOsmObject_Click;

			toolStripSeparator12.ForeColor = SystemColors.ControlText;
			toolStripSeparator12.Name = "toolStripSeparator12";
			toolStripSeparator12.Size = new Size(309, 6);

			saveRelationsAsTrackOrPolygons.Name = "saveRelationsAsTrackOrPolygons";
			saveRelationsAsTrackOrPolygons.Size = new Size(312, 22);
			saveRelationsAsTrackOrPolygons.Text = "Glue relation ways (make lines and polygons)";
			saveRelationsAsTrackOrPolygons.Click += saveRelationsAsTrackOrPolygons_Click;

			ClearOsmObjects.Name = "ClearOsmObjects";
			ClearOsmObjects.Size = new Size(312, 22);
			ClearOsmObjects.Text = "Clear OSM objects from map";
			ClearOsmObjects.Click += ClearOsmObjects_Click;

			toolStripSeparator11.Name = "toolStripSeparator11";
			toolStripSeparator11.Size = new Size(309, 6);

			openKeepRightToolStripMenuItem.Name = "openKeepRightToolStripMenuItem";
			openKeepRightToolStripMenuItem.Size = new Size(312, 22);
			openKeepRightToolStripMenuItem.Text = "Open KeepRight";
			openKeepRightToolStripMenuItem.Click += openKeepRightToolStripMenuItem_Click;

			openTagFinderToolStripMenuItem.Name = "openTagFinderToolStripMenuItem";
			openTagFinderToolStripMenuItem.Size = new Size(312, 22);
			openTagFinderToolStripMenuItem.Text = "Open TagFinder";
			openTagFinderToolStripMenuItem.Click += openTagFinderToolStripMenuItem_Click;

			editOpenStreetMapWithIDToolStripMenuItem.Name = "editOpenStreetMapWithIDToolStripMenuItem";
			editOpenStreetMapWithIDToolStripMenuItem.Size = new Size(312, 22);
			editOpenStreetMapWithIDToolStripMenuItem.Text = "Edit OpenStreetMap with iD";
			editOpenStreetMapWithIDToolStripMenuItem.Click += editOpenStreetMapWithIDToolStripMenuItem_Click;

			editOpenStreetMapWithJOSMToolStripMenuItem.Name = "editOpenStreetMapWithJOSMToolStripMenuItem";
			editOpenStreetMapWithJOSMToolStripMenuItem.Size = new Size(312, 22);
			editOpenStreetMapWithJOSMToolStripMenuItem.Text = "Edit OpenStreetMap with JOSM";
			editOpenStreetMapWithJOSMToolStripMenuItem.Click += editOpenStreetMapWithJOSMToolStripMenuItem_Click;

			// helpToolStripMenuItem
			helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { quickStartToolStripMenuItem, buyALicenseKeyToolStripMenuItem, licenseInfoToolStripMenuItem, CheckForUpdatetoolStripMenuItem5, openWebsite, sendFeedback, aboutToolStripMenuItem, moreToolStripMenuItem });
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Padding = new Padding(1);
			helpToolStripMenuItem.Size = new Size(38, 19);
			helpToolStripMenuItem.Text = "Help";
			helpToolStripMenuItem.Click += helpToolStripMenuItem_Click;

			quickStartToolStripMenuItem.Name = "quickStartToolStripMenuItem";
			quickStartToolStripMenuItem.Size = new Size(165, 22);
			quickStartToolStripMenuItem.Text = "Help";
			quickStartToolStripMenuItem.Click += QuickStartToolStripMenuItemClick;

			buyALicenseKeyToolStripMenuItem.Name = "buyALicenseKeyToolStripMenuItem";
			buyALicenseKeyToolStripMenuItem.Size = new Size(165, 22);
			buyALicenseKeyToolStripMenuItem.Text = "Buy a license key";
			buyALicenseKeyToolStripMenuItem.Visible = false;
			buyALicenseKeyToolStripMenuItem.Click += BuyALicenseKeyToolStripMenuItemClick;

			licenseInfoToolStripMenuItem.Name = "licenseInfoToolStripMenuItem";
			licenseInfoToolStripMenuItem.Size = new Size(165, 22);
			licenseInfoToolStripMenuItem.Text = "Enter license key";
			licenseInfoToolStripMenuItem.Visible = false;

			CheckForUpdatetoolStripMenuItem5.Name = "CheckForUpdatetoolStripMenuItem5";
			CheckForUpdatetoolStripMenuItem5.Size = new Size(165, 22);
			CheckForUpdatetoolStripMenuItem5.Text = "Check for update";
			CheckForUpdatetoolStripMenuItem5.Visible = false;
			CheckForUpdatetoolStripMenuItem5.Click += CheckForUpdatetoolStripMenuItem5_Click;

			openWebsite.Name = "openWebsite";
			openWebsite.Size = new Size(165, 22);
			openWebsite.Text = "Visit the website";
			openWebsite.Click += OpenWebsiteClick;

			sendFeedback.Name = "sendFeedback";
			sendFeedback.Size = new Size(165, 22);
			sendFeedback.Text = "Send feedback";
			sendFeedback.Click += sendFeedback_Click;

			aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			aboutToolStripMenuItem.Size = new Size(165, 22);
			aboutToolStripMenuItem.Text = "About";
			aboutToolStripMenuItem.Click += AboutToolStripMenuItemClick;

			moreToolStripMenuItem.Name = "moreToolStripMenuItem";
			moreToolStripMenuItem.Size = new Size(165, 22);
			moreToolStripMenuItem.Text = "More ...";
			moreToolStripMenuItem.Click += moreToolStripMenuItem_Click;

			testToolStripMenuItem.Name = "testToolStripMenuItem";
			testToolStripMenuItem.Size = new Size(180, 22);
			testToolStripMenuItem.Text = "test";

			// pnlSearch
			pnlSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pnlSearch.BackColor = Color.LightGray;
			pnlSearch.BorderStyle = BorderStyle.FixedSingle;
			pnlSearch.Controls.Add(btnSearchPois);
			pnlSearch.Controls.Add(btnSearchStreets);
			pnlSearch.Controls.Add(btnSearchLocation1);
			pnlSearch.Controls.Add(btnGoForth);
			pnlSearch.Controls.Add(btnClearSearch);
			pnlSearch.Controls.Add(btnGoBack);
			pnlSearch.Controls.Add(cmbSearch);
			pnlSearch.Controls.Add(lblLon);
			pnlSearch.Controls.Add(lblLat);
			pnlSearch.Controls.Add(txbLon);
			pnlSearch.Controls.Add(txbLat);
			pnlSearch.Location = new Point(744, 130);
			pnlSearch.Name = "pnlSearch";
			pnlSearch.Size = new Size(102, 172);
			pnlSearch.TabIndex = 29;

			// btnSearchPois
			btnSearchPois.AutoSizeFont = false;
			btnSearchPois.BackColor = Color.FromArgb(130, 160, 180);
			btnSearchPois.BackgroundImageLayout = ImageLayout.Zoom;
			btnSearchPois.BackImageScale = 100F;
			btnSearchPois.BorderColor = Color.FromArgb(80, 100, 120);
			btnSearchPois.BorderWidth = 2;
			btnSearchPois.CornerRadius = 5;
			btnSearchPois.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnSearchPois.FocussedBorderColor = Color.Black;
			btnSearchPois.FocussedBorderWidth = 2;
			btnSearchPois.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnSearchPois.ForeColor = Color.White;
			btnSearchPois.ImageOffset = new Point(0, 0);
			btnSearchPois.Location = new Point(4, 145);
			btnSearchPois.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnSearchPois.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnSearchPois.MouseOverBorderWidth = 2;
			btnSearchPois.MouseOverForeColor = Color.White;
			btnSearchPois.Name = "btnSearchPois";
			btnSearchPois.Size = new Size(92, 21);
			btnSearchPois.Style = FendaBex.Styles.RoundCaps;
			btnSearchPois.TabIndex = 154;
			btnSearchPois.TemplateButton = null;
			btnSearchPois.Text = "Search POIs";
			btnSearchPois.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnSearchPois.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnSearchPois.TextOffset = new Point(0, 0);
			btnSearchPois.Transparency = 255;
			btnSearchPois.UseGlobalProperties = false;
			btnSearchPois.UseVisualStyleBackColor = false;
			btnSearchPois.Click += BtnSearchPoisClick;

			// btnSearchStreets
			btnSearchStreets.AutoSizeFont = false;
			btnSearchStreets.BackColor = Color.FromArgb(130, 160, 180);
			btnSearchStreets.BackgroundImageLayout = ImageLayout.Zoom;
			btnSearchStreets.BackImageScale = 100F;
			btnSearchStreets.BorderColor = Color.FromArgb(80, 100, 120);
			btnSearchStreets.BorderWidth = 2;
			btnSearchStreets.CornerRadius = 5;
			btnSearchStreets.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnSearchStreets.FocussedBorderColor = Color.Black;
			btnSearchStreets.FocussedBorderWidth = 2;
			btnSearchStreets.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnSearchStreets.ForeColor = Color.White;
			btnSearchStreets.ImageOffset = new Point(0, 0);
			btnSearchStreets.Location = new Point(4, 118);
			btnSearchStreets.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnSearchStreets.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnSearchStreets.MouseOverBorderWidth = 2;
			btnSearchStreets.MouseOverForeColor = Color.White;
			btnSearchStreets.Name = "btnSearchStreets";
			btnSearchStreets.Size = new Size(92, 21);
			btnSearchStreets.Style = FendaBex.Styles.RoundCaps;
			btnSearchStreets.TabIndex = 156;
			btnSearchStreets.TemplateButton = null;
			btnSearchStreets.Text = "Search streets";
			btnSearchStreets.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnSearchStreets.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnSearchStreets.TextOffset = new Point(0, 0);
			btnSearchStreets.Transparency = 255;
			btnSearchStreets.UseGlobalProperties = false;
			btnSearchStreets.UseVisualStyleBackColor = false;
			btnSearchStreets.Click += searchStreetsToolStripMenuItem_Click;

			// btnSearchLocation1
			btnSearchLocation1.AutoSizeFont = false;
			btnSearchLocation1.BackColor = Color.FromArgb(130, 160, 180);
			btnSearchLocation1.BackgroundImageLayout = ImageLayout.Zoom;
			btnSearchLocation1.BackImageScale = 100F;
			btnSearchLocation1.BorderColor = Color.FromArgb(80, 100, 120);
			btnSearchLocation1.BorderWidth = 2;
			btnSearchLocation1.CornerRadius = 5;
			btnSearchLocation1.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnSearchLocation1.FocussedBorderColor = Color.Black;
			btnSearchLocation1.FocussedBorderWidth = 2;
			btnSearchLocation1.ForeColor = Color.White;
			btnSearchLocation1.ImageOffset = new Point(0, 0);
			btnSearchLocation1.Location = new Point(4, 24);
			btnSearchLocation1.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnSearchLocation1.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnSearchLocation1.MouseOverBorderWidth = 2;
			btnSearchLocation1.MouseOverForeColor = Color.White;
			btnSearchLocation1.Name = "btnSearchLocation1";
			btnSearchLocation1.Size = new Size(92, 21);
			btnSearchLocation1.Style = FendaBex.Styles.RoundCaps;
			btnSearchLocation1.TabIndex = 153;
			btnSearchLocation1.TemplateButton = null;
			btnSearchLocation1.Text = "Search location";
			btnSearchLocation1.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnSearchLocation1.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnSearchLocation1.TextOffset = new Point(0, 0);
			btnSearchLocation1.Transparency = 255;
			btnSearchLocation1.UseGlobalProperties = false;
			btnSearchLocation1.UseVisualStyleBackColor = false;
			btnSearchLocation1.Click += BtnSearchLocationClick;

			// btnGoForth
			btnGoForth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnGoForth.BackColor = Color.FromArgb(230, 230, 230);
			btnGoForth.BackgroundImage = (Image)resources.GetObject("btnGoForth.BackgroundImage");
			btnGoForth.BackgroundImageLayout = ImageLayout.Zoom;
			btnGoForth.FlatAppearance.BorderColor = Color.Black;
			btnGoForth.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnGoForth.FlatStyle = FlatStyle.Flat;
			btnGoForth.ForeColor = SystemColors.ActiveCaption;
			btnGoForth.Location = new Point(39, 90);
			btnGoForth.Name = "btnGoForth";
			btnGoForth.Size = new Size(22, 22);
			btnGoForth.TabIndex = 4;
			toolTip1.SetToolTip(btnGoForth, "Go to the next map location");
			btnGoForth.UseVisualStyleBackColor = false;
			btnGoForth.Click += BtnGoForthClick;

			// btnClearSearch
			btnClearSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnClearSearch.BackColor = Color.WhiteSmoke;
			btnClearSearch.BackgroundImage = (Image)resources.GetObject("btnClearSearch.BackgroundImage");
			btnClearSearch.BackgroundImageLayout = ImageLayout.Zoom;
			btnClearSearch.FlatAppearance.BorderColor = Color.Black;
			btnClearSearch.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnClearSearch.FlatStyle = FlatStyle.Flat;
			btnClearSearch.ForeColor = SystemColors.ActiveCaption;
			btnClearSearch.Location = new Point(70, 90);
			btnClearSearch.Name = "btnClearSearch";
			btnClearSearch.Size = new Size(22, 22);
			btnClearSearch.TabIndex = 5;
			toolTip1.SetToolTip(btnClearSearch, "Clear the search text and remove POIs from the map");
			btnClearSearch.UseVisualStyleBackColor = false;
			btnClearSearch.Click += BtnClearSearchClick;

			// btnGoBack
			btnGoBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnGoBack.BackColor = Color.FromArgb(230, 230, 230);
			btnGoBack.BackgroundImage = (Image)resources.GetObject("btnGoBack.BackgroundImage");
			btnGoBack.BackgroundImageLayout = ImageLayout.Zoom;
			btnGoBack.FlatAppearance.BorderColor = Color.Black;
			btnGoBack.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnGoBack.FlatStyle = FlatStyle.Flat;
			btnGoBack.ForeColor = SystemColors.ActiveCaption;
			btnGoBack.Location = new Point(8, 90);
			btnGoBack.Name = "btnGoBack";
			btnGoBack.Size = new Size(22, 22);
			btnGoBack.TabIndex = 3;
			toolTip1.SetToolTip(btnGoBack, "Go to the previous map location");
			btnGoBack.UseVisualStyleBackColor = false;
			btnGoBack.Click += BtnGoBackClick;

			// cmbSearch
			cmbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmbSearch.FormattingEnabled = true;
			cmbSearch.Location = new Point(0, 2);
			cmbSearch.MaxDropDownItems = 9;
			cmbSearch.Name = "cmbSearch";
			cmbSearch.Size = new Size(100, 21);
			cmbSearch.TabIndex = 0;
			toolTip1.SetToolTip(cmbSearch, "Type word(s) to search for");
			cmbSearch.SelectedIndexChanged += CmbSearchSelectedIndexChanged;
			cmbSearch.KeyPress += CmbSearchKeyPress;
			cmbSearch.MouseDoubleClick += CmbSearchMouseDoubleClick;

			// pnlRouting
			pnlRouting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pnlRouting.BackColor = Color.LightGray;
			pnlRouting.BorderStyle = BorderStyle.FixedSingle;
			pnlRouting.Controls.Add(btnHybridRouting1);
			pnlRouting.Controls.Add(btnRoutingA);
			pnlRouting.Controls.Add(btnReverseRoute);
			pnlRouting.Controls.Add(btnWaypoint1);
			pnlRouting.Controls.Add(btnRoutingBicycle);
			pnlRouting.Controls.Add(btnRoutingB);
			pnlRouting.Controls.Add(btnWholeRoute);
			pnlRouting.Controls.Add(btnRoutingCar);
			pnlRouting.Controls.Add(btnRoutingFoot);
			pnlRouting.Controls.Add(btnDeleteRoute);
			pnlRouting.Location = new Point(744, 319);
			pnlRouting.Name = "pnlRouting";
			pnlRouting.Size = new Size(102, 107);
			pnlRouting.TabIndex = 1;

			// btnHybridRouting1
			btnHybridRouting1.AutoSizeFont = false;
			btnHybridRouting1.BackColor = Color.FromArgb(130, 160, 180);
			btnHybridRouting1.BackgroundImageLayout = ImageLayout.Zoom;
			btnHybridRouting1.BackImageScale = 100F;
			btnHybridRouting1.BorderColor = Color.FromArgb(80, 100, 120);
			btnHybridRouting1.BorderWidth = 2;
			btnHybridRouting1.CornerRadius = 5;
			btnHybridRouting1.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnHybridRouting1.FocussedBorderColor = Color.Black;
			btnHybridRouting1.FocussedBorderWidth = 2;
			btnHybridRouting1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnHybridRouting1.ForeColor = Color.White;
			btnHybridRouting1.ImageOffset = new Point(0, 0);
			btnHybridRouting1.Location = new Point(7, 80);
			btnHybridRouting1.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnHybridRouting1.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnHybridRouting1.MouseOverBorderWidth = 2;
			btnHybridRouting1.MouseOverForeColor = Color.White;
			btnHybridRouting1.Name = "btnHybridRouting1";
			btnHybridRouting1.Size = new Size(87, 21);
			btnHybridRouting1.Style = FendaBex.Styles.RoundCaps;
			btnHybridRouting1.TabIndex = 154;
			btnHybridRouting1.TemplateButton = null;
			btnHybridRouting1.Text = "Hybrid routing";
			btnHybridRouting1.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnHybridRouting1.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnHybridRouting1.TextOffset = new Point(0, 0);
			btnHybridRouting1.Transparency = 255;
			btnHybridRouting1.UseGlobalProperties = false;
			btnHybridRouting1.UseVisualStyleBackColor = false;
			btnHybridRouting1.Click += BtnHybridRoutingClick;

			// btnRoutingA
			btnRoutingA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnRoutingA.BackColor = Color.FromArgb(230, 230, 230);
			btnRoutingA.BackgroundImage = (Image)resources.GetObject("btnRoutingA.BackgroundImage");
			btnRoutingA.BackgroundImageLayout = ImageLayout.Zoom;
			btnRoutingA.FlatAppearance.BorderColor = Color.Black;
			btnRoutingA.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnRoutingA.FlatStyle = FlatStyle.Flat;
			btnRoutingA.ForeColor = SystemColors.ActiveCaption;
			btnRoutingA.Location = new Point(9, 2);
			btnRoutingA.Name = "btnRoutingA";
			btnRoutingA.Size = new Size(22, 22);
			btnRoutingA.TabIndex = 0;
			toolTip1.SetToolTip(btnRoutingA, "Starting point of a route\r\n(drag to move it on the map)");
			btnRoutingA.UseVisualStyleBackColor = false;
			btnRoutingA.MouseDown += BtnRoutingAMouseDown;
			btnRoutingA.MouseUp += BtnRoutingAMouseUp;

			// btnReverseRoute
			btnReverseRoute.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnReverseRoute.BackColor = Color.FromArgb(230, 230, 230);
			btnReverseRoute.BackgroundImage = (Image)resources.GetObject("btnReverseRoute.BackgroundImage");
			btnReverseRoute.BackgroundImageLayout = ImageLayout.Zoom;
			btnReverseRoute.FlatAppearance.BorderColor = Color.Black;
			btnReverseRoute.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnReverseRoute.FlatStyle = FlatStyle.Flat;
			btnReverseRoute.ForeColor = SystemColors.ActiveCaption;
			btnReverseRoute.Location = new Point(8, 53);
			btnReverseRoute.Name = "btnReverseRoute";
			btnReverseRoute.Size = new Size(22, 22);
			btnReverseRoute.TabIndex = 6;
			toolTip1.SetToolTip(btnReverseRoute, "Reverse the route direction");
			btnReverseRoute.UseVisualStyleBackColor = false;
			btnReverseRoute.Click += BtnReverseRouteClick;

			// btnWaypoint1
			btnWaypoint1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnWaypoint1.BackColor = Color.FromArgb(230, 230, 230);
			btnWaypoint1.BackgroundImage = (Image)resources.GetObject("btnWaypoint1.BackgroundImage");
			btnWaypoint1.BackgroundImageLayout = ImageLayout.Zoom;
			btnWaypoint1.FlatAppearance.BorderColor = Color.Black;
			btnWaypoint1.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnWaypoint1.FlatStyle = FlatStyle.Flat;
			btnWaypoint1.ForeColor = SystemColors.ActiveCaption;
			btnWaypoint1.Location = new Point(40, 2);
			btnWaypoint1.Name = "btnWaypoint1";
			btnWaypoint1.Size = new Size(22, 22);
			btnWaypoint1.TabIndex = 1;
			toolTip1.SetToolTip(btnWaypoint1, "Waypoint(s) of a route\r\n(drag to move it on the map)");
			btnWaypoint1.UseVisualStyleBackColor = false;
			btnWaypoint1.MouseDown += BtnWaypoint1MouseDown;
			btnWaypoint1.MouseUp += BtnWaypoint1MouseUp;

			// btnRoutingBicycle
			btnRoutingBicycle.BackColor = Color.FromArgb(230, 230, 230);
			btnRoutingBicycle.BackgroundImage = (Image)resources.GetObject("btnRoutingBicycle.BackgroundImage");
			btnRoutingBicycle.BackgroundImageLayout = ImageLayout.Zoom;
			btnRoutingBicycle.FlatAppearance.BorderColor = Color.Black;
			btnRoutingBicycle.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnRoutingBicycle.FlatStyle = FlatStyle.Flat;
			btnRoutingBicycle.Location = new Point(38, 26);
			btnRoutingBicycle.Name = "btnRoutingBicycle";
			btnRoutingBicycle.Size = new Size(24, 24);
			btnRoutingBicycle.TabIndex = 4;
			toolTip1.SetToolTip(btnRoutingBicycle, "Calculate the route(s) for bicycles");
			btnRoutingBicycle.UseVisualStyleBackColor = false;
			btnRoutingBicycle.Click += BtnRoutingBicycleClick;

			// btnRoutingB
			btnRoutingB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnRoutingB.BackColor = Color.FromArgb(230, 230, 230);
			btnRoutingB.BackgroundImage = (Image)resources.GetObject("btnRoutingB.BackgroundImage");
			btnRoutingB.BackgroundImageLayout = ImageLayout.Zoom;
			btnRoutingB.FlatAppearance.BorderColor = Color.Black;
			btnRoutingB.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnRoutingB.FlatStyle = FlatStyle.Flat;
			btnRoutingB.ForeColor = SystemColors.ActiveCaption;
			btnRoutingB.Location = new Point(72, 2);
			btnRoutingB.Name = "btnRoutingB";
			btnRoutingB.Size = new Size(22, 22);
			btnRoutingB.TabIndex = 2;
			toolTip1.SetToolTip(btnRoutingB, "End point of a route\r\n(drag to move it on the map)");
			btnRoutingB.UseVisualStyleBackColor = false;
			btnRoutingB.MouseDown += BtnRoutingBMouseDown;
			btnRoutingB.MouseUp += BtnRoutingBMouseUp;

			// btnWholeRoute
			btnWholeRoute.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnWholeRoute.BackColor = Color.FromArgb(230, 230, 230);
			btnWholeRoute.BackgroundImage = (Image)resources.GetObject("btnWholeRoute.BackgroundImage");
			btnWholeRoute.BackgroundImageLayout = ImageLayout.Zoom;
			btnWholeRoute.FlatAppearance.BorderColor = Color.Black;
			btnWholeRoute.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnWholeRoute.FlatStyle = FlatStyle.Flat;
			btnWholeRoute.ForeColor = SystemColors.ActiveCaption;
			btnWholeRoute.Location = new Point(39, 53);
			btnWholeRoute.Name = "btnWholeRoute";
			btnWholeRoute.Size = new Size(22, 22);
			btnWholeRoute.TabIndex = 7;
			toolTip1.SetToolTip(btnWholeRoute, "Zoom the map to show all routes");
			btnWholeRoute.UseVisualStyleBackColor = false;
			btnWholeRoute.Click += BtnWholeRouteClick;

			// btnRoutingCar
			btnRoutingCar.BackColor = Color.FromArgb(230, 230, 230);
			btnRoutingCar.BackgroundImage = (Image)resources.GetObject("btnRoutingCar.BackgroundImage");
			btnRoutingCar.BackgroundImageLayout = ImageLayout.Zoom;
			btnRoutingCar.FlatAppearance.BorderColor = Color.Black;
			btnRoutingCar.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnRoutingCar.FlatStyle = FlatStyle.Flat;
			btnRoutingCar.Location = new Point(69, 26);
			btnRoutingCar.Name = "btnRoutingCar";
			btnRoutingCar.Size = new Size(24, 24);
			btnRoutingCar.TabIndex = 5;
			toolTip1.SetToolTip(btnRoutingCar, "Calculate the route(s) for cars");
			btnRoutingCar.UseVisualStyleBackColor = false;
			btnRoutingCar.Click += BtnRoutingCarClick;

			// btnRoutingFoot
			btnRoutingFoot.BackColor = Color.FromArgb(230, 230, 230);
			btnRoutingFoot.BackgroundImage = (Image)resources.GetObject("btnRoutingFoot.BackgroundImage");
			btnRoutingFoot.BackgroundImageLayout = ImageLayout.Zoom;
			btnRoutingFoot.FlatAppearance.BorderColor = Color.Black;
			btnRoutingFoot.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnRoutingFoot.FlatStyle = FlatStyle.Flat;
			btnRoutingFoot.Location = new Point(7, 26);
			btnRoutingFoot.Name = "btnRoutingFoot";
			btnRoutingFoot.Size = new Size(24, 24);
			btnRoutingFoot.TabIndex = 3;
			toolTip1.SetToolTip(btnRoutingFoot, "Calculate the route(s) for pedestrians");
			btnRoutingFoot.UseVisualStyleBackColor = false;
			btnRoutingFoot.Click += BtnRoutingFootClick;

			// btnDeleteRoute
			btnDeleteRoute.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDeleteRoute.BackColor = Color.FromArgb(230, 230, 230);
			btnDeleteRoute.BackgroundImage = (Image)resources.GetObject("btnDeleteRoute.BackgroundImage");
			btnDeleteRoute.BackgroundImageLayout = ImageLayout.Zoom;
			btnDeleteRoute.FlatAppearance.BorderColor = Color.Black;
			btnDeleteRoute.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnDeleteRoute.FlatStyle = FlatStyle.Flat;
			btnDeleteRoute.ForeColor = SystemColors.ActiveCaption;
			btnDeleteRoute.Location = new Point(70, 54);
			btnDeleteRoute.Name = "btnDeleteRoute";
			btnDeleteRoute.Size = new Size(22, 22);
			btnDeleteRoute.TabIndex = 8;
			toolTip1.SetToolTip(btnDeleteRoute, "Clear the route(s) (second click removes the routing markers)");
			btnDeleteRoute.UseVisualStyleBackColor = false;
			btnDeleteRoute.Click += BtnDeleteRouteClick;

			// lblRouting
			lblRouting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblRouting.BackColor = Color.Gray;
			lblRouting.BorderStyle = BorderStyle.FixedSingle;
			lblRouting.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblRouting.ForeColor = Color.FromArgb(224, 224, 224);
			lblRouting.Location = new Point(744, 304);
			lblRouting.Name = "lblRouting";
			lblRouting.Size = new Size(102, 16);
			lblRouting.TabIndex = 46;
			lblRouting.Text = "Routing";
			toolTip1.SetToolTip(lblRouting, "Click to expand / collapse\r\nLong click opens Routing Preferences");
			lblRouting.Click += LblRoutingClick;
			lblRouting.MouseDown += LblRoutingMouseDown;
			lblRouting.MouseUp += LblRoutingMouseUp;

			// toolTip1
			toolTip1.AutomaticDelay = 700;
			toolTip1.ShowAlways = true;

			// lblMarkers
			lblMarkers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblMarkers.BackColor = Color.Gray;
			lblMarkers.BorderStyle = BorderStyle.FixedSingle;
			lblMarkers.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblMarkers.ForeColor = Color.FromArgb(224, 224, 224);
			lblMarkers.Location = new Point(744, 430);
			lblMarkers.Name = "lblMarkers";
			lblMarkers.Size = new Size(102, 16);
			lblMarkers.TabIndex = 68;
			lblMarkers.Text = "Markers";
			toolTip1.SetToolTip(lblMarkers, "Click to expand / collapse\r\nLong click opens Map Preferences");
			lblMarkers.Click += LblMarkersClick;
			lblMarkers.MouseDown += LblMarkersMouseDown;
			lblMarkers.MouseUp += LblMarkersMouseUp;

			// lblFavourites
			lblFavourites.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblFavourites.BackColor = Color.Gray;
			lblFavourites.BorderStyle = BorderStyle.FixedSingle;
			lblFavourites.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblFavourites.ForeColor = Color.FromArgb(224, 224, 224);
			lblFavourites.Location = new Point(744, 569);
			lblFavourites.Name = "lblFavourites";
			lblFavourites.Size = new Size(102, 16);
			lblFavourites.TabIndex = 73;
			lblFavourites.Text = "Favourites";
			toolTip1.SetToolTip(lblFavourites, "Click to expand / collapse");
			lblFavourites.Click += LblFavouritesClick;

			// lblTracks
			lblTracks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblTracks.BackColor = Color.Gray;
			lblTracks.BorderStyle = BorderStyle.FixedSingle;
			lblTracks.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblTracks.ForeColor = Color.FromArgb(224, 224, 224);
			lblTracks.Location = new Point(744, 497);
			lblTracks.Name = "lblTracks";
			lblTracks.Size = new Size(102, 16);
			lblTracks.TabIndex = 89;
			lblTracks.Text = "Tracks";
			toolTip1.SetToolTip(lblTracks, "Click to expand / collapse\r\nLong click opens Tracks Preferences");
			lblTracks.Click += LblTracksClick;
			lblTracks.MouseDown += LblTracksMouseDown;
			lblTracks.MouseUp += LblTracksMouseUp;

			// btnAllTracks
			btnAllTracks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnAllTracks.BackColor = Color.FromArgb(230, 230, 230);
			btnAllTracks.BackgroundImage = (Image)resources.GetObject("btnAllTracks.BackgroundImage");
			btnAllTracks.BackgroundImageLayout = ImageLayout.Zoom;
			btnAllTracks.FlatAppearance.BorderColor = Color.Black;
			btnAllTracks.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnAllTracks.FlatStyle = FlatStyle.Flat;
			btnAllTracks.ForeColor = SystemColors.ActiveCaption;
			btnAllTracks.Location = new Point(8, 27);
			btnAllTracks.Name = "btnAllTracks";
			btnAllTracks.Size = new Size(22, 22);
			btnAllTracks.TabIndex = 3;
			toolTip1.SetToolTip(btnAllTracks, "Zoom the map to show all tracks");
			btnAllTracks.UseVisualStyleBackColor = false;
			btnAllTracks.Click += BtnAllTracksClick;

			// btnTrackLock
			btnTrackLock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnTrackLock.BackColor = Color.FromArgb(230, 230, 230);
			btnTrackLock.BackgroundImage = (Image)resources.GetObject("btnTrackLock.BackgroundImage");
			btnTrackLock.BackgroundImageLayout = ImageLayout.Zoom;
			btnTrackLock.FlatAppearance.BorderColor = Color.Black;
			btnTrackLock.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnTrackLock.FlatStyle = FlatStyle.Flat;
			btnTrackLock.ForeColor = SystemColors.ActiveCaption;
			btnTrackLock.Location = new Point(71, 3);
			btnTrackLock.Name = "btnTrackLock";
			btnTrackLock.Size = new Size(22, 22);
			btnTrackLock.TabIndex = 2;
			toolTip1.SetToolTip(btnTrackLock, "Prevent / allow track changes");
			btnTrackLock.UseVisualStyleBackColor = false;
			btnTrackLock.Click += BtnTrackLockClick;

			// btnDraw
			btnDraw.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDraw.BackColor = Color.FromArgb(230, 230, 230);
			btnDraw.BackgroundImage = (Image)resources.GetObject("btnDraw.BackgroundImage");
			btnDraw.BackgroundImageLayout = ImageLayout.Zoom;
			btnDraw.FlatAppearance.BorderColor = Color.Black;
			btnDraw.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnDraw.FlatStyle = FlatStyle.Flat;
			btnDraw.ForeColor = SystemColors.ActiveCaption;
			btnDraw.Location = new Point(40, 3);
			btnDraw.Name = "btnDraw";
			btnDraw.Size = new Size(22, 22);
			btnDraw.TabIndex = 1;
			toolTip1.SetToolTip(btnDraw, "Start / stop drawing a track");
			btnDraw.UseVisualStyleBackColor = false;
			btnDraw.Click += BtnDrawClick;

			// btnClearTracks
			btnClearTracks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnClearTracks.BackColor = Color.Gainsboro;
			btnClearTracks.BackgroundImage = (Image)resources.GetObject("btnClearTracks.BackgroundImage");
			btnClearTracks.BackgroundImageLayout = ImageLayout.Zoom;
			btnClearTracks.FlatAppearance.BorderColor = Color.Black;
			btnClearTracks.FlatStyle = FlatStyle.Flat;
			btnClearTracks.ForeColor = SystemColors.ActiveCaption;
			btnClearTracks.Location = new Point(71, 27);
			btnClearTracks.Name = "btnClearTracks";
			btnClearTracks.Size = new Size(22, 22);
			btnClearTracks.TabIndex = 4;
			toolTip1.SetToolTip(btnClearTracks, "Remove all tracks");
			btnClearTracks.UseVisualStyleBackColor = false;
			btnClearTracks.Click += BtnClearTracksClick;

			// btnProperties
			btnProperties.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnProperties.BackColor = Color.FromArgb(230, 230, 230);
			btnProperties.BackgroundImage = (Image)resources.GetObject("btnProperties.BackgroundImage");
			btnProperties.BackgroundImageLayout = ImageLayout.Zoom;
			btnProperties.FlatAppearance.BorderColor = Color.Black;
			btnProperties.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnProperties.FlatStyle = FlatStyle.Flat;
			btnProperties.ForeColor = SystemColors.ActiveCaption;
			btnProperties.Location = new Point(9, 3);
			btnProperties.Name = "btnProperties";
			btnProperties.Size = new Size(22, 22);
			btnProperties.TabIndex = 0;
			toolTip1.SetToolTip(btnProperties, "Show the track edit panel");
			btnProperties.UseVisualStyleBackColor = false;
			btnProperties.Click += BtnPropertiesClick;

			// btnSearchFavourites
			btnSearchFavourites.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnSearchFavourites.BackColor = Color.Gainsboro;
			btnSearchFavourites.BackgroundImage = (Image)resources.GetObject("btnSearchFavourites.BackgroundImage");
			btnSearchFavourites.BackgroundImageLayout = ImageLayout.Zoom;
			btnSearchFavourites.FlatAppearance.BorderColor = Color.Black;
			btnSearchFavourites.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnSearchFavourites.FlatStyle = FlatStyle.Flat;
			btnSearchFavourites.ForeColor = SystemColors.ActiveCaption;
			btnSearchFavourites.Location = new Point(20, 2);
			btnSearchFavourites.Name = "btnSearchFavourites";
			btnSearchFavourites.Size = new Size(22, 22);
			btnSearchFavourites.TabIndex = 0;
			toolTip1.SetToolTip(btnSearchFavourites, "Search favourites");
			btnSearchFavourites.UseVisualStyleBackColor = false;
			btnSearchFavourites.Click += BtnSearchFavouritesClick;

			// btnShowFavourites
			btnShowFavourites.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnShowFavourites.BackColor = Color.Gainsboro;
			btnShowFavourites.BackgroundImage = (Image)resources.GetObject("btnShowFavourites.BackgroundImage");
			btnShowFavourites.BackgroundImageLayout = ImageLayout.Zoom;
			btnShowFavourites.FlatAppearance.BorderColor = Color.Black;
			btnShowFavourites.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnShowFavourites.FlatStyle = FlatStyle.Flat;
			btnShowFavourites.ForeColor = SystemColors.ActiveCaption;
			btnShowFavourites.Location = new Point(59, 2);
			btnShowFavourites.Name = "btnShowFavourites";
			btnShowFavourites.Size = new Size(22, 22);
			btnShowFavourites.TabIndex = 1;
			toolTip1.SetToolTip(btnShowFavourites, "Show / hide groups of favourites");
			btnShowFavourites.UseVisualStyleBackColor = false;
			btnShowFavourites.Click += BtnShowFavouritesClick;

			// btnGeel
			btnGeel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnGeel.BackColor = Color.FromArgb(230, 230, 230);
			btnGeel.BackgroundImage = (Image)resources.GetObject("btnGeel.BackgroundImage");
			btnGeel.BackgroundImageLayout = ImageLayout.Zoom;
			btnGeel.FlatAppearance.BorderColor = Color.Black;
			btnGeel.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnGeel.FlatStyle = FlatStyle.Flat;
			btnGeel.ForeColor = SystemColors.ActiveCaption;
			btnGeel.Location = new Point(13, 2);
			btnGeel.Name = "btnGeel";
			btnGeel.Size = new Size(22, 22);
			btnGeel.TabIndex = 0;
			toolTip1.SetToolTip(btnGeel, "Yellow map marker");
			btnGeel.UseVisualStyleBackColor = false;
			btnGeel.MouseDown += BtnGeelMouseDown;
			btnGeel.MouseUp += BtnGeelMouseUp;

			// btnZoomToMarkers
			btnZoomToMarkers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnZoomToMarkers.BackColor = Color.FromArgb(230, 230, 230);
			btnZoomToMarkers.BackgroundImage = (Image)resources.GetObject("btnZoomToMarkers.BackgroundImage");
			btnZoomToMarkers.BackgroundImageLayout = ImageLayout.Zoom;
			btnZoomToMarkers.FlatAppearance.BorderColor = Color.Black;
			btnZoomToMarkers.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnZoomToMarkers.FlatStyle = FlatStyle.Flat;
			btnZoomToMarkers.ForeColor = SystemColors.ActiveCaption;
			btnZoomToMarkers.Location = new Point(70, 2);
			btnZoomToMarkers.Name = "btnZoomToMarkers";
			btnZoomToMarkers.Size = new Size(22, 22);
			btnZoomToMarkers.TabIndex = 2;
			toolTip1.SetToolTip(btnZoomToMarkers, "Zoom the map to show all markers");
			btnZoomToMarkers.UseVisualStyleBackColor = false;
			btnZoomToMarkers.Click += BtnZoomToMarkersClick;

			// btnRood
			btnRood.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnRood.BackColor = Color.FromArgb(230, 230, 230);
			btnRood.BackgroundImage = (Image)resources.GetObject("btnRood.BackgroundImage");
			btnRood.BackgroundImageLayout = ImageLayout.Zoom;
			btnRood.FlatAppearance.BorderColor = Color.Black;
			btnRood.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnRood.FlatStyle = FlatStyle.Flat;
			btnRood.ForeColor = SystemColors.ActiveCaption;
			btnRood.Location = new Point(38, 25);
			btnRood.Name = "btnRood";
			btnRood.Size = new Size(22, 22);
			btnRood.TabIndex = 4;
			toolTip1.SetToolTip(btnRood, "Red map marker");
			btnRood.UseVisualStyleBackColor = false;
			btnRood.MouseDown += BtnRoodMouseDown;
			btnRood.MouseUp += BtnRoodMouseUp;

			// btnGroen
			btnGroen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnGroen.BackColor = Color.FromArgb(230, 230, 230);
			btnGroen.BackgroundImage = (Image)resources.GetObject("btnGroen.BackgroundImage");
			btnGroen.BackgroundImageLayout = ImageLayout.Zoom;
			btnGroen.FlatAppearance.BorderColor = Color.Black;
			btnGroen.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnGroen.FlatStyle = FlatStyle.Flat;
			btnGroen.ForeColor = SystemColors.ActiveCaption;
			btnGroen.Location = new Point(13, 25);
			btnGroen.Name = "btnGroen";
			btnGroen.Size = new Size(22, 22);
			btnGroen.TabIndex = 3;
			toolTip1.SetToolTip(btnGroen, "Green map marker");
			btnGroen.UseVisualStyleBackColor = false;
			btnGroen.MouseDown += BtnGroenMouseDown;
			btnGroen.MouseUp += BtnGroenMouseUp;

			// btnBlauw
			btnBlauw.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnBlauw.BackColor = Color.FromArgb(230, 230, 230);
			btnBlauw.BackgroundImage = (Image)resources.GetObject("btnBlauw.BackgroundImage");
			btnBlauw.BackgroundImageLayout = ImageLayout.Zoom;
			btnBlauw.FlatAppearance.BorderColor = Color.Black;
			btnBlauw.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnBlauw.FlatStyle = FlatStyle.Flat;
			btnBlauw.ForeColor = SystemColors.ActiveCaption;
			btnBlauw.Location = new Point(38, 2);
			btnBlauw.Name = "btnBlauw";
			btnBlauw.Size = new Size(22, 22);
			btnBlauw.TabIndex = 1;
			toolTip1.SetToolTip(btnBlauw, "Blue map marker");
			btnBlauw.UseVisualStyleBackColor = false;
			btnBlauw.MouseDown += BtnBlauwMouseDown;
			btnBlauw.MouseUp += BtnBlauwMouseUp;

			// btnClearMarkers
			btnClearMarkers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnClearMarkers.BackColor = Color.Gainsboro;
			btnClearMarkers.BackgroundImage = (Image)resources.GetObject("btnClearMarkers.BackgroundImage");
			btnClearMarkers.BackgroundImageLayout = ImageLayout.Zoom;
			btnClearMarkers.FlatAppearance.BorderColor = Color.Black;
			btnClearMarkers.FlatAppearance.MouseOverBackColor = Color.LightYellow;
			btnClearMarkers.FlatStyle = FlatStyle.Flat;
			btnClearMarkers.ForeColor = SystemColors.ActiveCaption;
			btnClearMarkers.Location = new Point(70, 25);
			btnClearMarkers.Name = "btnClearMarkers";
			btnClearMarkers.Size = new Size(22, 22);
			btnClearMarkers.TabIndex = 5;
			toolTip1.SetToolTip(btnClearMarkers, "Remove all markers");
			btnClearMarkers.UseVisualStyleBackColor = false;
			btnClearMarkers.Click += BtnClearMarkers_Click;

			// btnDeviceLocation
			btnDeviceLocation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDeviceLocation.AutoSizeFont = false;
			btnDeviceLocation.BackgroundImage = (Image)resources.GetObject("btnDeviceLocation.BackgroundImage");
			btnDeviceLocation.BackgroundImageLayout = ImageLayout.Zoom;
			btnDeviceLocation.BackImageScale = 18F;
			btnDeviceLocation.BorderColor = Color.Black;
			btnDeviceLocation.BorderWidth = 0;
			btnDeviceLocation.CornerRadius = 9;
			btnDeviceLocation.FocussedBackColor = Color.FromArgb(240, 240, 240);
			btnDeviceLocation.FocussedBorderColor = Color.Black;
			btnDeviceLocation.FocussedBorderWidth = 2;
			btnDeviceLocation.ImageOffset = new Point(0, 0);
			btnDeviceLocation.Location = new Point(447, 27);
			btnDeviceLocation.MouseOverBackColor = Color.FromArgb(240, 240, 240);
			btnDeviceLocation.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnDeviceLocation.MouseOverBorderWidth = 2;
			btnDeviceLocation.MouseOverForeColor = Color.Black;
			btnDeviceLocation.Name = "btnDeviceLocation";
			btnDeviceLocation.Size = new Size(24, 24);
			btnDeviceLocation.Style = FendaBex.Styles.Ellipse;
			btnDeviceLocation.TabIndex = 170;
			btnDeviceLocation.TemplateButton = null;
			btnDeviceLocation.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnDeviceLocation.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnDeviceLocation.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnDeviceLocation, "Goto device location");
			btnDeviceLocation.Transparency = 255;
			btnDeviceLocation.UseGlobalProperties = false;
			btnDeviceLocation.UseVisualStyleBackColor = true;
			btnDeviceLocation.Visible = false;
			btnDeviceLocation.Click += btnDeviceLocation_Click;

			// btnEditBookmarks
			btnEditBookmarks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnEditBookmarks.AutoSizeFont = false;
			btnEditBookmarks.BackColor = Color.FromArgb(230, 230, 230);
			btnEditBookmarks.BackgroundImage = (Image)resources.GetObject("btnEditBookmarks.BackgroundImage");
			btnEditBookmarks.BackgroundImageLayout = ImageLayout.Zoom;
			btnEditBookmarks.BackImageScale = 35F;
			btnEditBookmarks.BorderColor = Color.FromArgb(150, 170, 190);
			btnEditBookmarks.BorderWidth = 2;
			btnEditBookmarks.CornerRadius = 5;
			btnEditBookmarks.FlatAppearance.BorderSize = 2;
			btnEditBookmarks.FocussedBackColor = Color.FromArgb(200, 200, 200);
			btnEditBookmarks.FocussedBorderColor = Color.FromArgb(150, 170, 190);
			btnEditBookmarks.FocussedBorderWidth = 2;
			btnEditBookmarks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnEditBookmarks.ForeColor = SystemColors.ControlText;
			btnEditBookmarks.ImageOffset = new Point(0, 0);
			btnEditBookmarks.Location = new Point(561, 28);
			btnEditBookmarks.MouseOverBackColor = Color.FromArgb(200, 210, 220);
			btnEditBookmarks.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnEditBookmarks.MouseOverBorderWidth = 2;
			btnEditBookmarks.MouseOverForeColor = Color.Black;
			btnEditBookmarks.Name = "btnEditBookmarks";
			btnEditBookmarks.Size = new Size(22, 21);
			btnEditBookmarks.Style = FendaBex.Styles.RoundRightCap;
			btnEditBookmarks.TabIndex = 167;
			btnEditBookmarks.TemplateButton = null;
			btnEditBookmarks.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnEditBookmarks.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnEditBookmarks.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnEditBookmarks, "Edit map bookmarks");
			btnEditBookmarks.Transparency = 255;
			btnEditBookmarks.UseGlobalProperties = false;
			btnEditBookmarks.UseVisualStyleBackColor = false;
			btnEditBookmarks.Click += btnEditBookmarks_Click;

			// btnQuickmap4Edit
			btnQuickmap4Edit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap4Edit.AutoSizeFont = false;
			btnQuickmap4Edit.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap4Edit.BackgroundImage = (Image)resources.GetObject("btnQuickmap4Edit.BackgroundImage");
			btnQuickmap4Edit.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap4Edit.BackImageScale = 35F;
			btnQuickmap4Edit.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap4Edit.BorderWidth = 2;
			btnQuickmap4Edit.CornerRadius = 5;
			btnQuickmap4Edit.FlatAppearance.BorderSize = 2;
			btnQuickmap4Edit.FocussedBackColor = Color.FromArgb(200, 200, 200);
			btnQuickmap4Edit.FocussedBorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap4Edit.FocussedBorderWidth = 2;
			btnQuickmap4Edit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnQuickmap4Edit.ForeColor = SystemColors.ControlText;
			btnQuickmap4Edit.ImageOffset = new Point(0, 0);
			btnQuickmap4Edit.Location = new Point(829, 92);
			btnQuickmap4Edit.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap4Edit.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap4Edit.MouseOverBorderWidth = 2;
			btnQuickmap4Edit.MouseOverForeColor = Color.Black;
			btnQuickmap4Edit.Name = "btnQuickmap4Edit";
			btnQuickmap4Edit.Size = new Size(18, 21);
			btnQuickmap4Edit.Style = FendaBex.Styles.RoundRightCap;
			btnQuickmap4Edit.TabIndex = 166;
			btnQuickmap4Edit.TemplateButton = null;
			btnQuickmap4Edit.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap4Edit.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap4Edit.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap4Edit, "Click to change the preset map");
			btnQuickmap4Edit.Transparency = 255;
			btnQuickmap4Edit.UseGlobalProperties = false;
			btnQuickmap4Edit.UseVisualStyleBackColor = false;
			btnQuickmap4Edit.Click += btnQuickmap4Edit_Click;

			// btnQuickmap3Edit
			btnQuickmap3Edit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap3Edit.AutoSizeFont = false;
			btnQuickmap3Edit.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap3Edit.BackgroundImage = (Image)resources.GetObject("btnQuickmap3Edit.BackgroundImage");
			btnQuickmap3Edit.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap3Edit.BackImageScale = 35F;
			btnQuickmap3Edit.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap3Edit.BorderWidth = 2;
			btnQuickmap3Edit.CornerRadius = 5;
			btnQuickmap3Edit.FlatAppearance.BorderSize = 2;
			btnQuickmap3Edit.FocussedBackColor = Color.FromArgb(200, 200, 200);
			btnQuickmap3Edit.FocussedBorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap3Edit.FocussedBorderWidth = 2;
			btnQuickmap3Edit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnQuickmap3Edit.ForeColor = SystemColors.ControlText;
			btnQuickmap3Edit.ImageOffset = new Point(0, 0);
			btnQuickmap3Edit.Location = new Point(829, 70);
			btnQuickmap3Edit.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap3Edit.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap3Edit.MouseOverBorderWidth = 2;
			btnQuickmap3Edit.MouseOverForeColor = Color.Black;
			btnQuickmap3Edit.Name = "btnQuickmap3Edit";
			btnQuickmap3Edit.Size = new Size(18, 21);
			btnQuickmap3Edit.Style = FendaBex.Styles.RoundRightCap;
			btnQuickmap3Edit.TabIndex = 165;
			btnQuickmap3Edit.TemplateButton = null;
			btnQuickmap3Edit.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap3Edit.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap3Edit.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap3Edit, "Click to change the preset map");
			btnQuickmap3Edit.Transparency = 255;
			btnQuickmap3Edit.UseGlobalProperties = false;
			btnQuickmap3Edit.UseVisualStyleBackColor = false;
			btnQuickmap3Edit.Click += btnQuickmap3Edit_Click;

			// btnQuickmap2Edit
			btnQuickmap2Edit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap2Edit.AutoSizeFont = false;
			btnQuickmap2Edit.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap2Edit.BackgroundImage = (Image)resources.GetObject("btnQuickmap2Edit.BackgroundImage");
			btnQuickmap2Edit.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap2Edit.BackImageScale = 35F;
			btnQuickmap2Edit.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap2Edit.BorderWidth = 2;
			btnQuickmap2Edit.CornerRadius = 5;
			btnQuickmap2Edit.FlatAppearance.BorderSize = 2;
			btnQuickmap2Edit.FocussedBackColor = Color.FromArgb(200, 200, 200);
			btnQuickmap2Edit.FocussedBorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap2Edit.FocussedBorderWidth = 2;
			btnQuickmap2Edit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnQuickmap2Edit.ForeColor = SystemColors.ControlText;
			btnQuickmap2Edit.ImageOffset = new Point(0, 0);
			btnQuickmap2Edit.Location = new Point(829, 48);
			btnQuickmap2Edit.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap2Edit.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap2Edit.MouseOverBorderWidth = 2;
			btnQuickmap2Edit.MouseOverForeColor = Color.Black;
			btnQuickmap2Edit.Name = "btnQuickmap2Edit";
			btnQuickmap2Edit.Size = new Size(18, 21);
			btnQuickmap2Edit.Style = FendaBex.Styles.RoundRightCap;
			btnQuickmap2Edit.TabIndex = 164;
			btnQuickmap2Edit.TemplateButton = null;
			btnQuickmap2Edit.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap2Edit.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap2Edit.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap2Edit, "Click to change the preset map");
			btnQuickmap2Edit.Transparency = 255;
			btnQuickmap2Edit.UseGlobalProperties = false;
			btnQuickmap2Edit.UseVisualStyleBackColor = false;
			btnQuickmap2Edit.Click += btnQuickmap2Edit_Click;

			// btnQuickmap1Edit
			btnQuickmap1Edit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap1Edit.AutoSizeFont = false;
			btnQuickmap1Edit.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap1Edit.BackgroundImage = (Image)resources.GetObject("btnQuickmap1Edit.BackgroundImage");
			btnQuickmap1Edit.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap1Edit.BackImageScale = 35F;
			btnQuickmap1Edit.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap1Edit.BorderWidth = 2;
			btnQuickmap1Edit.CornerRadius = 5;
			btnQuickmap1Edit.FlatAppearance.BorderSize = 2;
			btnQuickmap1Edit.FocussedBackColor = Color.FromArgb(200, 200, 200);
			btnQuickmap1Edit.FocussedBorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap1Edit.FocussedBorderWidth = 2;
			btnQuickmap1Edit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnQuickmap1Edit.ForeColor = SystemColors.ControlText;
			btnQuickmap1Edit.ImageOffset = new Point(0, 0);
			btnQuickmap1Edit.Location = new Point(829, 26);
			btnQuickmap1Edit.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap1Edit.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap1Edit.MouseOverBorderWidth = 2;
			btnQuickmap1Edit.MouseOverForeColor = Color.Black;
			btnQuickmap1Edit.Name = "btnQuickmap1Edit";
			btnQuickmap1Edit.Size = new Size(18, 21);
			btnQuickmap1Edit.Style = FendaBex.Styles.RoundRightCap;
			btnQuickmap1Edit.TabIndex = 163;
			btnQuickmap1Edit.TemplateButton = null;
			btnQuickmap1Edit.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap1Edit.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap1Edit.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap1Edit, "Click to change the preset map");
			btnQuickmap1Edit.Transparency = 255;
			btnQuickmap1Edit.UseGlobalProperties = false;
			btnQuickmap1Edit.UseVisualStyleBackColor = false;
			btnQuickmap1Edit.Click += btnQuickmap1Edit_Click;

			// btnQuickmap4
			btnQuickmap4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap4.AutoSizeFont = false;
			btnQuickmap4.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap4.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap4.BackImageScale = 100F;
			btnQuickmap4.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap4.BorderWidth = 2;
			btnQuickmap4.CornerRadius = 5;
			btnQuickmap4.FocussedBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap4.FocussedBorderColor = Color.FromArgb(100, 120, 140);
			btnQuickmap4.FocussedBorderWidth = 2;
			btnQuickmap4.ForeColor = Color.Black;
			btnQuickmap4.ImageOffset = new Point(0, 0);
			btnQuickmap4.Location = new Point(741, 92);
			btnQuickmap4.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap4.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap4.MouseOverBorderWidth = 2;
			btnQuickmap4.MouseOverForeColor = Color.Black;
			btnQuickmap4.Name = "btnQuickmap4";
			btnQuickmap4.Size = new Size(90, 21);
			btnQuickmap4.Style = FendaBex.Styles.RoundLeftCap;
			btnQuickmap4.TabIndex = 160;
			btnQuickmap4.TemplateButton = null;
			btnQuickmap4.Text = "4";
			btnQuickmap4.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap4.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap4.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap4, "Click to apply this map provider,\r\nlong click to change the preset");
			btnQuickmap4.Transparency = 255;
			btnQuickmap4.UseGlobalProperties = false;
			btnQuickmap4.UseVisualStyleBackColor = false;
			btnQuickmap4.Click += LblQuickmap4_Click;
			btnQuickmap4.MouseDown += LblQuickmap4MouseDown;
			btnQuickmap4.MouseUp += LblQuickmap4MouseUp;

			// btnQuickmap3
			btnQuickmap3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap3.AutoSizeFont = false;
			btnQuickmap3.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap3.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap3.BackImageScale = 100F;
			btnQuickmap3.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap3.BorderWidth = 2;
			btnQuickmap3.CornerRadius = 5;
			btnQuickmap3.FocussedBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap3.FocussedBorderColor = Color.FromArgb(100, 120, 140);
			btnQuickmap3.FocussedBorderWidth = 2;
			btnQuickmap3.ForeColor = Color.Black;
			btnQuickmap3.ImageOffset = new Point(0, 0);
			btnQuickmap3.Location = new Point(741, 70);
			btnQuickmap3.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap3.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap3.MouseOverBorderWidth = 2;
			btnQuickmap3.MouseOverForeColor = Color.Black;
			btnQuickmap3.Name = "btnQuickmap3";
			btnQuickmap3.Size = new Size(90, 21);
			btnQuickmap3.Style = FendaBex.Styles.RoundLeftCap;
			btnQuickmap3.TabIndex = 159;
			btnQuickmap3.TemplateButton = null;
			btnQuickmap3.Text = "3";
			btnQuickmap3.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap3.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap3.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap3, "Click to apply this map provider,\r\nlong click to change the preset");
			btnQuickmap3.Transparency = 255;
			btnQuickmap3.UseGlobalProperties = false;
			btnQuickmap3.UseVisualStyleBackColor = false;
			btnQuickmap3.Click += LblQuickmap3_Click;
			btnQuickmap3.MouseDown += LblQuickmap3MouseDown;
			btnQuickmap3.MouseUp += LblQuickmap3MouseUp;

			// btnQuickmap2
			btnQuickmap2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap2.AutoSizeFont = false;
			btnQuickmap2.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap2.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap2.BackImageScale = 100F;
			btnQuickmap2.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap2.BorderWidth = 2;
			btnQuickmap2.CornerRadius = 5;
			btnQuickmap2.FocussedBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap2.FocussedBorderColor = Color.FromArgb(100, 120, 140);
			btnQuickmap2.FocussedBorderWidth = 2;
			btnQuickmap2.ForeColor = Color.Black;
			btnQuickmap2.ImageOffset = new Point(0, 0);
			btnQuickmap2.Location = new Point(741, 48);
			btnQuickmap2.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap2.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap2.MouseOverBorderWidth = 2;
			btnQuickmap2.MouseOverForeColor = Color.Black;
			btnQuickmap2.Name = "btnQuickmap2";
			btnQuickmap2.Size = new Size(90, 21);
			btnQuickmap2.Style = FendaBex.Styles.RoundLeftCap;
			btnQuickmap2.TabIndex = 158;
			btnQuickmap2.TemplateButton = null;
			btnQuickmap2.Text = "2";
			btnQuickmap2.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap2.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap2.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap2, "Click to apply this map provider,\r\nlong click to change the preset");
			btnQuickmap2.Transparency = 255;
			btnQuickmap2.UseGlobalProperties = false;
			btnQuickmap2.UseVisualStyleBackColor = false;
			btnQuickmap2.Click += LblQuickmap2_Click;
			btnQuickmap2.MouseDown += LblQuickmap2MouseDown;
			btnQuickmap2.MouseUp += LblQuickmap2MouseUp;

			// btnQuickmap1
			btnQuickmap1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnQuickmap1.AutoSizeFont = false;
			btnQuickmap1.BackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap1.BackgroundImageLayout = ImageLayout.Zoom;
			btnQuickmap1.BackImageScale = 100F;
			btnQuickmap1.BorderColor = Color.FromArgb(150, 170, 190);
			btnQuickmap1.BorderWidth = 2;
			btnQuickmap1.CornerRadius = 5;
			btnQuickmap1.FocussedBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap1.FocussedBorderColor = Color.FromArgb(100, 120, 140);
			btnQuickmap1.FocussedBorderWidth = 2;
			btnQuickmap1.ForeColor = Color.Black;
			btnQuickmap1.ImageOffset = new Point(0, 0);
			btnQuickmap1.Location = new Point(741, 26);
			btnQuickmap1.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnQuickmap1.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnQuickmap1.MouseOverBorderWidth = 2;
			btnQuickmap1.MouseOverForeColor = Color.Black;
			btnQuickmap1.Name = "btnQuickmap1";
			btnQuickmap1.Size = new Size(90, 21);
			btnQuickmap1.Style = FendaBex.Styles.RoundLeftCap;
			btnQuickmap1.TabIndex = 157;
			btnQuickmap1.TemplateButton = null;
			btnQuickmap1.Text = "1";
			btnQuickmap1.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnQuickmap1.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnQuickmap1.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnQuickmap1, "Click to apply this map provider,\r\nlong click to change the preset");
			btnQuickmap1.Transparency = 255;
			btnQuickmap1.UseGlobalProperties = false;
			btnQuickmap1.UseVisualStyleBackColor = false;
			btnQuickmap1.Click += LblQuickmap1_Click;
			btnQuickmap1.MouseDown += LblQuickmap1MouseDown;
			btnQuickmap1.MouseUp += LblQuickmap1MouseUp;

			// btnGoogleEarth
			btnGoogleEarth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnGoogleEarth.AutoSizeFont = false;
			btnGoogleEarth.BackColor = Color.FromArgb(245, 245, 245);
			btnGoogleEarth.BackgroundImage = (Image)resources.GetObject("btnGoogleEarth.BackgroundImage");
			btnGoogleEarth.BackgroundImageLayout = ImageLayout.Zoom;
			btnGoogleEarth.BackImageScale = 50F;
			btnGoogleEarth.BorderColor = Color.FromArgb(80, 100, 120);
			btnGoogleEarth.BorderWidth = 0;
			btnGoogleEarth.CornerRadius = 5;
			btnGoogleEarth.FlatAppearance.BorderColor = Color.FromArgb(192, 0, 192);
			btnGoogleEarth.FlatAppearance.MouseOverBackColor = Color.White;
			btnGoogleEarth.FocussedBackColor = Color.WhiteSmoke;
			btnGoogleEarth.FocussedBorderColor = Color.FromArgb(80, 100, 120);
			btnGoogleEarth.FocussedBorderWidth = 2;
			btnGoogleEarth.ForeColor = Color.Black;
			btnGoogleEarth.ImageOffset = new Point(0, 0);
			btnGoogleEarth.Location = new Point(785, 1);
			btnGoogleEarth.MouseOverBackColor = Color.WhiteSmoke;
			btnGoogleEarth.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnGoogleEarth.MouseOverBorderWidth = 2;
			btnGoogleEarth.MouseOverForeColor = SystemColors.ControlText;
			btnGoogleEarth.Name = "btnGoogleEarth";
			btnGoogleEarth.Size = new Size(22, 22);
			btnGoogleEarth.Style = FendaBex.Styles.RoundedCorners;
			btnGoogleEarth.TabIndex = 156;
			btnGoogleEarth.TemplateButton = null;
			btnGoogleEarth.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnGoogleEarth.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnGoogleEarth.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnGoogleEarth, "Show selected area in Google Earth");
			btnGoogleEarth.Transparency = 255;
			btnGoogleEarth.UseGlobalProperties = false;
			btnGoogleEarth.UseVisualStyleBackColor = false;
			btnGoogleEarth.Click += PxbGoogleEarthClick;

			// btnCrossMapzz
			btnCrossMapzz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnCrossMapzz.AutoSizeFont = false;
			btnCrossMapzz.BackColor = Color.FromArgb(245, 245, 245);
			btnCrossMapzz.BackgroundImage = (Image)resources.GetObject("btnCrossMapzz.BackgroundImage");
			btnCrossMapzz.BackgroundImageLayout = ImageLayout.Zoom;
			btnCrossMapzz.BackImageScale = 48F;
			btnCrossMapzz.BorderColor = Color.FromArgb(80, 100, 120);
			btnCrossMapzz.BorderWidth = 0;
			btnCrossMapzz.CornerRadius = 5;
			btnCrossMapzz.FlatAppearance.BorderColor = Color.FromArgb(192, 0, 192);
			btnCrossMapzz.FlatAppearance.MouseOverBackColor = Color.White;
			btnCrossMapzz.FocussedBackColor = Color.WhiteSmoke;
			btnCrossMapzz.FocussedBorderColor = Color.FromArgb(80, 100, 120);
			btnCrossMapzz.FocussedBorderWidth = 2;
			btnCrossMapzz.ForeColor = Color.Black;
			btnCrossMapzz.ImageOffset = new Point(0, 0);
			btnCrossMapzz.Location = new Point(820, 1);
			btnCrossMapzz.MouseOverBackColor = Color.WhiteSmoke;
			btnCrossMapzz.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnCrossMapzz.MouseOverBorderWidth = 2;
			btnCrossMapzz.MouseOverForeColor = SystemColors.ControlText;
			btnCrossMapzz.Name = "btnCrossMapzz";
			btnCrossMapzz.Size = new Size(22, 22);
			btnCrossMapzz.Style = FendaBex.Styles.RoundedCorners;
			btnCrossMapzz.TabIndex = 155;
			btnCrossMapzz.TemplateButton = null;
			btnCrossMapzz.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnCrossMapzz.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnCrossMapzz.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnCrossMapzz, "Opens or closes the Crossmapzz viewer");
			btnCrossMapzz.Transparency = 255;
			btnCrossMapzz.UseGlobalProperties = false;
			btnCrossMapzz.UseVisualStyleBackColor = false;
			btnCrossMapzz.Click += BtnCrossMaps_Click;

			// btnMapProviderName
			btnMapProviderName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnMapProviderName.AutoSizeFont = false;
			btnMapProviderName.BackColor = Color.FromArgb(230, 230, 230);
			btnMapProviderName.BackgroundImageLayout = ImageLayout.Zoom;
			btnMapProviderName.BackImageScale = 100F;
			btnMapProviderName.BorderColor = Color.FromArgb(150, 170, 190);
			btnMapProviderName.BorderWidth = 2;
			btnMapProviderName.CornerRadius = 5;
			btnMapProviderName.FocussedBackColor = Color.FromArgb(230, 230, 230);
			btnMapProviderName.FocussedBorderColor = Color.FromArgb(100, 120, 140);
			btnMapProviderName.FocussedBorderWidth = 2;
			btnMapProviderName.ForeColor = Color.Black;
			btnMapProviderName.ImageOffset = new Point(0, 0);
			btnMapProviderName.Location = new Point(593, 28);
			btnMapProviderName.MouseOverBackColor = Color.FromArgb(230, 230, 230);
			btnMapProviderName.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnMapProviderName.MouseOverBorderWidth = 2;
			btnMapProviderName.MouseOverForeColor = Color.Black;
			btnMapProviderName.Name = "btnMapProviderName";
			btnMapProviderName.Size = new Size(140, 21);
			btnMapProviderName.Style = FendaBex.Styles.RoundCaps;
			btnMapProviderName.TabIndex = 154;
			btnMapProviderName.TemplateButton = null;
			btnMapProviderName.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnMapProviderName.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnMapProviderName.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnMapProviderName, "Select map provider");
			btnMapProviderName.Transparency = 255;
			btnMapProviderName.UseGlobalProperties = false;
			btnMapProviderName.UseVisualStyleBackColor = false;
			btnMapProviderName.Click += btnMapProviderNameClick;
			btnMapProviderName.MouseClick += btnMapProviderName_MouseClick;

			// btnRefresh
			btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnRefresh.AutoSizeFont = false;
			btnRefresh.BackColor = Color.FromArgb(245, 245, 245);
			btnRefresh.BackgroundImage = (Image)resources.GetObject("btnRefresh.BackgroundImage");
			btnRefresh.BackgroundImageLayout = ImageLayout.Zoom;
			btnRefresh.BackImageScale = 30F;
			btnRefresh.BorderColor = Color.FromArgb(80, 100, 120);
			btnRefresh.BorderWidth = 2;
			btnRefresh.CornerRadius = 5;
			btnRefresh.FlatAppearance.BorderColor = Color.FromArgb(192, 0, 192);
			btnRefresh.FlatAppearance.MouseOverBackColor = Color.White;
			btnRefresh.FocussedBackColor = Color.WhiteSmoke;
			btnRefresh.FocussedBorderColor = Color.OliveDrab;
			btnRefresh.FocussedBorderWidth = 2;
			btnRefresh.ForeColor = Color.Black;
			btnRefresh.ImageOffset = new Point(0, 0);
			btnRefresh.Location = new Point(703, 53);
			btnRefresh.MouseOverBackColor = Color.WhiteSmoke;
			btnRefresh.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnRefresh.MouseOverBorderWidth = 2;
			btnRefresh.MouseOverForeColor = SystemColors.ControlText;
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Size = new Size(28, 28);
			btnRefresh.Style = FendaBex.Styles.RoundedCorners;
			btnRefresh.TabIndex = 153;
			btnRefresh.TemplateButton = null;
			btnRefresh.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnRefresh.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnRefresh.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnRefresh, "Reload (parts of) the map");
			btnRefresh.Transparency = 255;
			btnRefresh.UseGlobalProperties = false;
			btnRefresh.UseVisualStyleBackColor = false;
			btnRefresh.Click += PxbRefreshClick;

			// zoomControl1
			zoomControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			zoomControl1.BackColor = Color.FromArgb(130, 160, 180);
			zoomControl1.BigZoomStep = 2D;
			zoomControl1.BorderColor = Color.FromArgb(80, 100, 120);
			zoomControl1.BorderPenStyle = DashStyle.Solid;
			zoomControl1.BorderWidth = 2;
			zoomControl1.CornerRadius = 5;
			zoomControl1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			zoomGraphPath.FillMode = FillMode.Alternate;
			zoomControl1.GraphPath = zoomGraphPath;
			zoomControl1.Location = new Point(707, 132);
			zoomControl1.MaxValue = 21;
			zoomControl1.MinValue = 5;
			zoomControl1.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			zoomControl1.Name = "zoomControl1";
			zoomControl1.SignForeColor = Color.White;
			zoomControl1.SignMinMaxForeColor = Color.DarkRed;
			zoomControl1.Size = new Size(23, 72);
			zoomControl1.Style = RoPanel.Styles.RoundedCorners;
			zoomControl1.TabIndex = 140;
			zoomControl1.Titlebar = false;
			zoomControl1.TitlebarBackgroundColor = Color.Empty;
			zoomControl1.TitlebarHeight = 24;
			zoomControl1.TitlebarLineColor = Color.Gray;
			zoomControl1.TitlebarLineStyle = DashStyle.Solid;
			zoomControl1.TitlebarLineWidth = 1;
			zoomControl1.TitlebarText = "";
			toolTip1.SetToolTip(zoomControl1, "Click + or - to change the map zoom.\r\nHold click to repeat.\r\nDrag the number to move the zoomer.");
			zoomControl1.ValueBackColor = Color.FromArgb(210, 220, 230);
			zoomControl1.ValueForeColor = Color.Black;
			zoomControl1.WidthHeightRatio = 0.33;
			zoomControl1.ZoomValue = 14D;
			zoomControl1.ZoomChanged += ZoomControl1_PropertyChanged;

			// btnMapMagnifier
			btnMapMagnifier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnMapMagnifier.AutoSizeFont = false;
			btnMapMagnifier.BackColor = Color.FromArgb(245, 245, 245);
			btnMapMagnifier.BackgroundImage = (Image)resources.GetObject("btnMapMagnifier.BackgroundImage");
			btnMapMagnifier.BackgroundImageLayout = ImageLayout.Zoom;
			btnMapMagnifier.BackImageScale = 50F;
			btnMapMagnifier.BorderColor = Color.FromArgb(80, 100, 120);
			btnMapMagnifier.BorderWidth = 2;
			btnMapMagnifier.CornerRadius = 5;
			btnMapMagnifier.FlatAppearance.BorderColor = Color.FromArgb(192, 0, 192);
			btnMapMagnifier.FlatAppearance.MouseOverBackColor = Color.White;
			btnMapMagnifier.FocussedBackColor = Color.WhiteSmoke;
			btnMapMagnifier.FocussedBorderColor = Color.OliveDrab;
			btnMapMagnifier.FocussedBorderWidth = 2;
			btnMapMagnifier.ForeColor = Color.Black;
			btnMapMagnifier.ImageOffset = new Point(0, 0);
			btnMapMagnifier.Location = new Point(703, 92);
			btnMapMagnifier.MouseOverBackColor = Color.WhiteSmoke;
			btnMapMagnifier.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnMapMagnifier.MouseOverBorderWidth = 2;
			btnMapMagnifier.MouseOverForeColor = SystemColors.ControlText;
			btnMapMagnifier.Name = "btnMapMagnifier";
			btnMapMagnifier.Size = new Size(28, 28);
			btnMapMagnifier.Style = FendaBex.Styles.RoundedCorners;
			btnMapMagnifier.TabIndex = 129;
			btnMapMagnifier.TemplateButton = null;
			btnMapMagnifier.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnMapMagnifier.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnMapMagnifier.TextOffset = new Point(0, 0);
			toolTip1.SetToolTip(btnMapMagnifier, "Click or press the spacebar to magnify the map.\r\n(Using the spacebar centers the map around the cursor position\r\nfor easier placement of waypoints etc...)");
			btnMapMagnifier.Transparency = 255;
			btnMapMagnifier.UseGlobalProperties = false;
			btnMapMagnifier.UseVisualStyleBackColor = false;
			btnMapMagnifier.Click += PxbMagnifierClick;

			// tmrWait
			tmrWait.Enabled = true;
			tmrWait.Interval = 20000;
			tmrWait.Tick += TmrWaitTick;

			// lblORS
			lblORS.BackColor = Color.DimGray;
			lblORS.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblORS.ForeColor = Color.White;
			lblORS.Location = new Point(23, 187);
			lblORS.Name = "lblORS";
			lblORS.Size = new Size(144, 18);
			lblORS.TabIndex = 2;
			lblORS.Text = "ORS";
			lblORS.TextAlign = ContentAlignment.TopCenter;
			lblORS.Visible = false;
			lblORS.Click += lblORS_Click;

			// lblMapQuest
			lblMapQuest.BackColor = Color.DimGray;
			lblMapQuest.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblMapQuest.ForeColor = Color.White;
			lblMapQuest.Location = new Point(23, 60);
			lblMapQuest.Name = "lblMapQuest";
			lblMapQuest.Size = new Size(144, 18);
			lblMapQuest.TabIndex = 1;
			lblMapQuest.Text = "MapQuest";
			lblMapQuest.TextAlign = ContentAlignment.TopCenter;
			lblMapQuest.Visible = false;
			lblMapQuest.Click += lblMapQuest_Click;

			// lblGoogle
			lblGoogle.BackColor = Color.DimGray;
			lblGoogle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblGoogle.ForeColor = Color.White;
			lblGoogle.Location = new Point(23, 135);
			lblGoogle.Name = "lblGoogle";
			lblGoogle.Size = new Size(144, 18);
			lblGoogle.TabIndex = 0;
			lblGoogle.Text = "Google";
			lblGoogle.TextAlign = ContentAlignment.TopCenter;
			lblGoogle.Visible = false;
			lblGoogle.Click += lblGoogle_Click;

			// lblDistanceGPXRoute
			lblDistanceGPXRoute.BackColor = Color.Blue;
			lblDistanceGPXRoute.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDistanceGPXRoute.ForeColor = Color.White;
			lblDistanceGPXRoute.Location = new Point(9, 396);
			lblDistanceGPXRoute.Name = "lblDistanceGPXRoute";
			lblDistanceGPXRoute.Size = new Size(80, 23);
			lblDistanceGPXRoute.TabIndex = 72;
			lblDistanceGPXRoute.Visible = false;
			lblDistanceGPXRoute.Click += LblDistanceGPXRouteClick;

			// lblGPXRoute
			lblGPXRoute.BackColor = Color.Gainsboro;
			lblGPXRoute.Location = new Point(9, 381);
			lblGPXRoute.Name = "lblGPXRoute";
			lblGPXRoute.Size = new Size(80, 13);
			lblGPXRoute.TabIndex = 73;
			lblGPXRoute.Text = "Route";
			lblGPXRoute.TextAlign = ContentAlignment.TopCenter;
			lblGPXRoute.Visible = false;

			// lblDistanceGPXTrack
			lblDistanceGPXTrack.BackColor = Color.Black;
			lblDistanceGPXTrack.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDistanceGPXTrack.ForeColor = Color.White;
			lblDistanceGPXTrack.Location = new Point(9, 353);
			lblDistanceGPXTrack.Name = "lblDistanceGPXTrack";
			lblDistanceGPXTrack.Size = new Size(80, 23);
			lblDistanceGPXTrack.TabIndex = 70;
			lblDistanceGPXTrack.Visible = false;

			// lblGPXTrack
			lblGPXTrack.BackColor = Color.Gainsboro;
			lblGPXTrack.Location = new Point(9, 338);
			lblGPXTrack.Name = "lblGPXTrack";
			lblGPXTrack.Size = new Size(80, 13);
			lblGPXTrack.TabIndex = 71;
			lblGPXTrack.Text = "Track";
			lblGPXTrack.TextAlign = ContentAlignment.TopCenter;
			lblGPXTrack.Visible = false;

			// tmrInfo
			tmrInfo.Enabled = true;
			tmrInfo.Interval = 8000;
			tmrInfo.Tick += TmrInfo_Tick;

			// pnlMarkers
			pnlMarkers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pnlMarkers.BackColor = Color.LightGray;
			pnlMarkers.BorderStyle = BorderStyle.FixedSingle;
			pnlMarkers.Controls.Add(btnGeel);
			pnlMarkers.Controls.Add(btnZoomToMarkers);
			pnlMarkers.Controls.Add(btnRood);
			pnlMarkers.Controls.Add(btnGroen);
			pnlMarkers.Controls.Add(btnBlauw);
			pnlMarkers.Controls.Add(btnClearMarkers);
			pnlMarkers.Location = new Point(744, 445);
			pnlMarkers.Name = "pnlMarkers";
			pnlMarkers.Size = new Size(102, 50);
			pnlMarkers.TabIndex = 2;

			// tmrLongClick
			tmrLongClick.Interval = 1000;
			tmrLongClick.Tick += TmrLongClickTick;

			// contextMenuStrip1
			contextMenuStrip1.BackColor = SystemColors.Control;
			contextMenuStrip1.Font = new Font("Segoe UI", 10F);
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { editfav, delfav, openLink, favpics, toolStripSeparator16, EditWpName, insertHRWaypoint, InsertHrManualPoint, RemoveHybridRouteWaypoint, RecalculateHrSegment, RemoveRoutepoint, ConvertManualSegmentToAuto, ConvertAutomaticSegmentToManual, EditMapObjectContextMenuItem, sep2, streetview, addBookmarkToolStripMenuItem5, ShowQrCodeMenuItem5, elevation, GenerateEleProfileToolStripMenuItem5, weather, info, toolStripMenuItemMapAnchor, isolineMenuItem, ShowLocalTime, sep1, start, destination, sep9, editWaypoint, deleteWaypoint, addtoweather, sep3, addtp, remtp, remtrack, remtrackbefore, remtrackafter, splittrack, extendtrack, reversetrack, toolStripSeparator3, removeMapMarker, undo, redo, addRouteToRouteCollection });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.ShowImageMargin = false;
			contextMenuStrip1.Size = new Size(385, 1000);
			contextMenuStrip1.MouseLeave += ContextMenuStrip1MouseLeave;

			editfav.Name = "editfav";
			editfav.Size = new Size(384, 24);
			editfav.Text = "Add/edit favourite here (F)";
			editfav.Visible = false;
			editfav.Click += FavouriteToolStripMenuItemClick;

			delfav.Name = "delfav";
			delfav.Size = new Size(384, 24);
			delfav.Text = "Delete favourite";
			delfav.Visible = false;
			delfav.Click += DeleteFavouriteToolStripMenuItemClick;

			openLink.Name = "openLink";
			openLink.Size = new Size(384, 24);
			openLink.Text = "Open web link of selected favourite  (L)";
			openLink.Click += OpenLinkClick;

			favpics.Name = "favpics";
			favpics.Size = new Size(384, 24);
			favpics.Text = "Show favourite pictures";
			favpics.Visible = false;
			favpics.Click += ShowFavouritePicturesToolStripMenuItemClick;

			toolStripSeparator16.Name = "toolStripSeparator16";
			toolStripSeparator16.Size = new Size(381, 6);

			EditWpName.Name = "EditWpName";
			EditWpName.Size = new Size(384, 24);
			EditWpName.Text = "Edit waypoint name";
			EditWpName.Click += EditWpName_Click;

			insertHRWaypoint.Name = "insertHRWaypoint";
			insertHRWaypoint.Size = new Size(384, 24);
			insertHRWaypoint.Text = "Insert waypoint";
			insertHRWaypoint.Click += InsertHRWaypoint_Click;

			InsertHrManualPoint.Name = "InsertHrManualPoint";
			InsertHrManualPoint.Size = new Size(384, 24);
			InsertHrManualPoint.Text = "Insert route point";
			InsertHrManualPoint.Visible = false;
			InsertHrManualPoint.Click += InsertHrManualPoint_Click;

			RemoveHybridRouteWaypoint.Name = "RemoveHybridRouteWaypoint";
			RemoveHybridRouteWaypoint.Size = new Size(384, 24);
			RemoveHybridRouteWaypoint.Text = "Remove waypoint";
			RemoveHybridRouteWaypoint.Click += RemoveHybridRouteWaypoint_Click;

			RecalculateHrSegment.Name = "RecalculateHrSegment";
			RecalculateHrSegment.Size = new Size(384, 24);
			RecalculateHrSegment.Text = "Recalculate route segment";
			RecalculateHrSegment.Click += RecalculateHrSegment_Click;

			RemoveRoutepoint.Name = "RemoveRoutepoint";
			RemoveRoutepoint.Size = new Size(384, 24);
			RemoveRoutepoint.Text = "Remove route point";
			RemoveRoutepoint.Click += RemoveRoutepoint_Click;

			ConvertManualSegmentToAuto.Name = "ConvertManualSegmentToAuto";
			ConvertManualSegmentToAuto.Size = new Size(384, 24);
			ConvertManualSegmentToAuto.Text = "Convert manual route segment to automatic segment";
			ConvertManualSegmentToAuto.Click += ConvertManualSegmentToAuto_Click;

			ConvertAutomaticSegmentToManual.Name = "ConvertAutomaticSegmentToManual";
			ConvertAutomaticSegmentToManual.Size = new Size(384, 24);
			ConvertAutomaticSegmentToManual.Text = "Convert automatic route segment to manual segment";
			ConvertAutomaticSegmentToManual.Click += ConvertAutomaticSegmentToManual_Click;

			EditMapObjectContextMenuItem.Name = "EditMapObjectContextMenuItem";
			EditMapObjectContextMenuItem.Size = new Size(384, 24);
			EditMapObjectContextMenuItem.Text = "Edit map object";
			EditMapObjectContextMenuItem.Click += EditMapObjectContextMenuItem_Click;

			sep2.Name = "sep2";
			sep2.Size = new Size(381, 6);
			sep2.Visible = false;

			streetview.Name = "streetview";
			streetview.Size = new Size(384, 24);
			streetview.Text = "Open Street Pics here (S)";
			streetview.MouseDown += streetview_MouseDown;
			streetview.MouseUp += streetview_MouseUp;

			addBookmarkToolStripMenuItem5.Name = "addBookmarkToolStripMenuItem5";
			addBookmarkToolStripMenuItem5.Size = new Size(384, 24);
			addBookmarkToolStripMenuItem5.Text = "Add bookmark here";
			addBookmarkToolStripMenuItem5.Click += addBookmarkToolStripMenuItem5_Click;

			ShowQrCodeMenuItem5.Name = "ShowQrCodeMenuItem5";
			ShowQrCodeMenuItem5.Size = new Size(384, 24);
			ShowQrCodeMenuItem5.Text = "Show QR-code for this location (Q)";
			ShowQrCodeMenuItem5.Click += ShowQrCodeMenuItem5_Click;

			elevation.Name = "elevation";
			elevation.Size = new Size(384, 24);
			elevation.Text = "Elevation here (E)";
			elevation.Visible = false;
			elevation.Click += AltitudeToolStripMenuItemClick;

			GenerateEleProfileToolStripMenuItem5.Name = "GenerateEleProfileToolStripMenuItem5";
			GenerateEleProfileToolStripMenuItem5.Size = new Size(384, 24);
			GenerateEleProfileToolStripMenuItem5.Text = "Generate elevation profile from A to B";
			GenerateEleProfileToolStripMenuItem5.Click += GenerateEleProfileToolStripMenuItem5_Click;

			weather.Name = "weather";
			weather.Size = new Size(384, 24);
			weather.Text = "Weather  (W)";
			weather.Visible = false;
			weather.Click += WeatherToolStripMenuItemClick;

			info.Name = "info";
			info.Size = new Size(384, 24);
			info.Text = "Address info  (I)";
			info.Visible = false;
			info.Click += AddressToolStripMenuItemClick;

			toolStripMenuItemMapAnchor.Name = "toolStripMenuItemMapAnchor";
			toolStripMenuItemMapAnchor.Size = new Size(384, 24);
			toolStripMenuItemMapAnchor.Text = "Place radius circle here (Ctrl + A)";
			toolStripMenuItemMapAnchor.Click += toolStripMenuItemMapAnchor_Click;

			isolineMenuItem.Name = "isolineMenuItem";
			isolineMenuItem.Size = new Size(384, 24);
			isolineMenuItem.Text = "Calculate routes isoline from here";
			isolineMenuItem.Click += isolineMenuItem_Click;

			ShowLocalTime.Name = "ShowLocalTime";
			ShowLocalTime.Size = new Size(384, 24);
			ShowLocalTime.Text = "Show local time here";
			ShowLocalTime.Click += ShowLocalTime_Click;

			sep1.Name = "sep1";
			sep1.Size = new Size(381, 6);
			sep1.Visible = false;

			start.Name = "start";
			start.Size = new Size(384, 24);
			start.Tag = "start";
			start.Text = "Set as starting point  (A)";
			start.Visible = false;
			start.Click += SetAsStartingPointToolStripMenuItemClick;

			destination.Name = "destination";
			destination.Size = new Size(384, 24);
			destination.Text = "Set as destination  (B)";
			destination.Visible = false;
			destination.Click += SetAsDestinationToolStripMenuItemClick;

			sep9.Name = "sep9";
			sep9.Size = new Size(381, 6);

			editWaypoint.Name = "editWaypoint";
			editWaypoint.Size = new Size(384, 24);
			editWaypoint.Text = "Add / edit waypoint (1 or +)";
			editWaypoint.Click += EditWaypointClick;

			deleteWaypoint.Name = "deleteWaypoint";
			deleteWaypoint.Size = new Size(384, 24);
			deleteWaypoint.Text = "Delete waypoint";
			deleteWaypoint.Visible = false;
			deleteWaypoint.Click += DeleteWaypointClick;

			addtoweather.Name = "addtoweather";
			addtoweather.Size = new Size(384, 24);
			addtoweather.Text = "Add to weather report";
			addtoweather.Visible = false;
			addtoweather.Click += AddToWeatherViewToolStripMenuItemClick;

			sep3.Name = "sep3";
			sep3.Size = new Size(381, 6);
			sep3.Visible = false;

			addtp.Name = "addtp";
			addtp.Size = new Size(384, 24);
			addtp.Text = "Insert a trackpoint";
			addtp.Visible = false;
			addtp.Click += AddATrackpointToolStripMenuItemClick;

			remtp.Name = "remtp";
			remtp.Size = new Size(384, 24);
			remtp.Text = "Remove trackpoint";
			remtp.Visible = false;
			remtp.Click += RemoveATrackpointToolStripMenuItemClick;

			remtrack.Name = "remtrack";
			remtrack.Size = new Size(384, 24);
			remtrack.Text = "Remove track";
			remtrack.Visible = false;
			remtrack.Click += RemoveTrackToolStripMenuItemClick;

			remtrackbefore.Name = "remtrackbefore";
			remtrackbefore.Size = new Size(384, 24);
			remtrackbefore.Text = "Remove track before this point";
			remtrackbefore.Visible = false;
			remtrackbefore.Click += RemoveTrackBeforeThisPointToolStripMenuItemClick;

			remtrackafter.Name = "remtrackafter";
			remtrackafter.Size = new Size(384, 24);
			remtrackafter.Text = "Remove track after this point";
			remtrackafter.Visible = false;
			remtrackafter.Click += RemoveTrackAfterThisPointToolStripMenuItemClick;

			splittrack.Name = "splittrack";
			splittrack.Size = new Size(384, 24);
			splittrack.Text = "Split track";
			splittrack.Visible = false;
			splittrack.Click += SplitAndSaveTrackToolStripMenuItemClick;

			extendtrack.Name = "extendtrack";
			extendtrack.Size = new Size(384, 24);
			extendtrack.Text = "Extend track";
			extendtrack.Visible = false;
			extendtrack.Click += ExtendTrackToolStripMenuItemClick;

			reversetrack.Name = "reversetrack";
			reversetrack.Size = new Size(384, 24);
			reversetrack.Text = "Reverse track";
			reversetrack.Visible = false;

			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(381, 6);

			removeMapMarker.Name = "removeMapMarker";
			removeMapMarker.Size = new Size(384, 24);
			removeMapMarker.Text = "Remove map marker";
			removeMapMarker.Visible = false;
			removeMapMarker.Click += RemoveMapMarkerClick;

			undo.Name = "undo";
			undo.Size = new Size(384, 24);
			undo.Text = "Undo last edit  (Z)";
			undo.Visible = false;
			undo.Click += UndoLastEditToolStripMenuItemClick;

			redo.Name = "redo";
			redo.Size = new Size(384, 24);
			redo.Text = "Redo last Undo  (R)";
			redo.Visible = false;
			redo.Click += RedoLastUndoRToolStripMenuItemClick;

			addRouteToRouteCollection.Name = "addRouteToRouteCollection";
			addRouteToRouteCollection.Size = new Size(384, 24);
			addRouteToRouteCollection.Text = "Add route to route collection";
			addRouteToRouteCollection.Visible = false;
			addRouteToRouteCollection.Click += AddRouteToRouteCollectionClick;

			// pnlFavourites
			pnlFavourites.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pnlFavourites.BackColor = Color.LightGray;
			pnlFavourites.BorderStyle = BorderStyle.FixedSingle;
			pnlFavourites.Controls.Add(btnSearchFavourites);
			pnlFavourites.Controls.Add(btnShowFavourites);
			pnlFavourites.Location = new Point(744, 583);
			pnlFavourites.Name = "pnlFavourites";
			pnlFavourites.Size = new Size(102, 27);
			pnlFavourites.TabIndex = 4;

			// lblMouseLat
			lblMouseLat.BackColor = Color.WhiteSmoke;
			lblMouseLat.Location = new Point(31, 35);
			lblMouseLat.Name = "lblMouseLat";
			lblMouseLat.Size = new Size(70, 18);
			lblMouseLat.TabIndex = 74;
			lblMouseLat.Text = "?";
			lblMouseLat.TextAlign = ContentAlignment.MiddleLeft;

			// lblMouseLblLat
			lblMouseLblLat.BackColor = Color.WhiteSmoke;
			lblMouseLblLat.Location = new Point(7, 34);
			lblMouseLblLat.Name = "lblMouseLblLat";
			lblMouseLblLat.Size = new Size(25, 18);
			lblMouseLblLat.TabIndex = 75;
			lblMouseLblLat.Text = "Lat:";
			lblMouseLblLat.TextAlign = ContentAlignment.MiddleRight;

			// lblMouseLblLon
			lblMouseLblLon.BackColor = Color.WhiteSmoke;
			lblMouseLblLon.Location = new Point(106, 34);
			lblMouseLblLon.Name = "lblMouseLblLon";
			lblMouseLblLon.Size = new Size(28, 18);
			lblMouseLblLon.TabIndex = 77;
			lblMouseLblLon.Text = "Lon:";
			lblMouseLblLon.TextAlign = ContentAlignment.MiddleRight;

			// lblMouseLon
			lblMouseLon.BackColor = Color.WhiteSmoke;
			lblMouseLon.Location = new Point(133, 35);
			lblMouseLon.Name = "lblMouseLon";
			lblMouseLon.Size = new Size(70, 18);
			lblMouseLon.TabIndex = 76;
			lblMouseLon.Text = "?";
			lblMouseLon.TextAlign = ContentAlignment.MiddleLeft;

			// background workers
			bgwAltitude.DoWork += BgwAltitudeDoWork;
			bgwAltitude.RunWorkerCompleted += BgwAltitudeRunWorkerCompleted;
			bgwGeoInfo.DoWork += BgwGeoInfoDoWork;
			bgwGeoInfo.RunWorkerCompleted += BgwGeoInfoRunWorkerCompleted;

			// pnlTracks
			pnlTracks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pnlTracks.BackColor = Color.LightGray;
			pnlTracks.Controls.Add(btnAllTracks);
			pnlTracks.Controls.Add(btnTrackLock);
			pnlTracks.Controls.Add(btnDraw);
			pnlTracks.Controls.Add(btnClearTracks);
			pnlTracks.Controls.Add(btnProperties);
			pnlTracks.Location = new Point(744, 512);
			pnlTracks.Name = "pnlTracks";
			pnlTracks.Size = new Size(102, 54);
			pnlTracks.TabIndex = 3;

			// geoTooltip
			geoTooltip.AutoPopDelay = 5000;
			geoTooltip.InitialDelay = 100;
			geoTooltip.OwnerDraw = true;
			geoTooltip.ReshowDelay = 100;
			geoTooltip.Draw += geoTooltip_Draw;
			geoTooltip.Popup += geoTooltip_Popup;

			// tmrGeoToolTip
			tmrGeoToolTip.Enabled = true;
			tmrGeoToolTip.Tick += tmrGeoToolTip_Tick;

			toolStripMenuItem6.Name = "toolStripMenuItem6";
			toolStripMenuItem6.Size = new Size(32, 19);

			helloToolStripMenuItem.Name = "helloToolStripMenuItem";
			helloToolStripMenuItem.Size = new Size(32, 19);

			// lblDistanceMapquestShortest
			lblDistanceMapquestShortest.AutoSizeFont = false;
			lblDistanceMapquestShortest.BackColor = Color.CornflowerBlue;
			lblDistanceMapquestShortest.BackgroundImageLayout = ImageLayout.Zoom;
			lblDistanceMapquestShortest.BackImageScale = 100F;
			lblDistanceMapquestShortest.BorderColor = Color.Black;
			lblDistanceMapquestShortest.BorderWidth = 0;
			lblDistanceMapquestShortest.CornerRadius = 9;
			lblDistanceMapquestShortest.FocussedBackColor = Color.CornflowerBlue;
			lblDistanceMapquestShortest.FocussedBorderColor = Color.Black;
			lblDistanceMapquestShortest.FocussedBorderWidth = 0;
			lblDistanceMapquestShortest.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDistanceMapquestShortest.ForeColor = Color.White;
			lblDistanceMapquestShortest.ImageOffset = new Point(0, 0);
			lblDistanceMapquestShortest.Location = new Point(23, 101);
			lblDistanceMapquestShortest.MouseOverBackColor = Color.CornflowerBlue;
			lblDistanceMapquestShortest.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			lblDistanceMapquestShortest.MouseOverBorderWidth = 2;
			lblDistanceMapquestShortest.MouseOverForeColor = Color.White;
			lblDistanceMapquestShortest.Name = "lblDistanceMapquestShortest";
			lblDistanceMapquestShortest.Size = new Size(144, 23);
			lblDistanceMapquestShortest.Style = FendaBex.Styles.Rectangle;
			lblDistanceMapquestShortest.TabIndex = 163;
			lblDistanceMapquestShortest.TemplateButton = null;
			lblDistanceMapquestShortest.Text = "                   ";
			lblDistanceMapquestShortest.TextAlign = ContentAlignment.MiddleLeft;
			lblDistanceMapquestShortest.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			lblDistanceMapquestShortest.TextAlignVertical = FendaBex.AlignmentV.Center;
			lblDistanceMapquestShortest.TextOffset = new Point(0, 0);
			lblDistanceMapquestShortest.Transparency = 255;
			lblDistanceMapquestShortest.UseGlobalProperties = false;
			lblDistanceMapquestShortest.UseVisualStyleBackColor = false;
			lblDistanceMapquestShortest.Visible = false;
			lblDistanceMapquestShortest.Click += LblDistanceMapquestShortest_Click;

			// lblDistanceMapquest
			lblDistanceMapquest.AutoSizeFont = false;
			lblDistanceMapquest.BackColor = Color.DarkBlue;
			lblDistanceMapquest.BackgroundImageLayout = ImageLayout.Zoom;
			lblDistanceMapquest.BackImageScale = 100F;
			lblDistanceMapquest.BorderColor = Color.Black;
			lblDistanceMapquest.BorderWidth = 0;
			lblDistanceMapquest.CornerRadius = 9;
			lblDistanceMapquest.FocussedBackColor = Color.DarkBlue;
			lblDistanceMapquest.FocussedBorderColor = Color.Black;
			lblDistanceMapquest.FocussedBorderWidth = 0;
			lblDistanceMapquest.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDistanceMapquest.ForeColor = Color.White;
			lblDistanceMapquest.ImageOffset = new Point(0, 0);
			lblDistanceMapquest.Location = new Point(23, 78);
			lblDistanceMapquest.MouseOverBackColor = Color.DarkBlue;
			lblDistanceMapquest.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			lblDistanceMapquest.MouseOverBorderWidth = 2;
			lblDistanceMapquest.MouseOverForeColor = Color.White;
			lblDistanceMapquest.Name = "lblDistanceMapquest";
			lblDistanceMapquest.Size = new Size(144, 23);
			lblDistanceMapquest.Style = FendaBex.Styles.Rectangle;
			lblDistanceMapquest.TabIndex = 162;
			lblDistanceMapquest.TemplateButton = null;
			lblDistanceMapquest.TextAlign = ContentAlignment.MiddleLeft;
			lblDistanceMapquest.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			lblDistanceMapquest.TextAlignVertical = FendaBex.AlignmentV.Center;
			lblDistanceMapquest.TextOffset = new Point(0, 0);
			lblDistanceMapquest.Transparency = 255;
			lblDistanceMapquest.UseGlobalProperties = false;
			lblDistanceMapquest.UseVisualStyleBackColor = false;
			lblDistanceMapquest.Visible = false;
			lblDistanceMapquest.Click += LblDistanceMapquest_Click;

			// lblInfo
			lblInfo.BackColor = Color.FromArgb(255, 255, 128);
			lblInfo.BorderColor = Color.Gray;
			lblInfo.BorderPenStyle = DashStyle.Solid;
			lblInfo.BorderWidth = 2;
			lblInfo.CornerRadius = 7;
			lblInfo.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblInfo.ForeColor = Color.Black;
			infoGraphPath.FillMode = FillMode.Alternate;
			lblInfo.GraphPath = infoGraphPath;
			lblInfo.Location = new Point(263, 276);
			lblInfo.Name = "lblInfo";
			lblInfo.Padding = new Padding(0, 0, 8, 6);
			lblInfo.Size = new Size(28, 28);
			lblInfo.Style = RoLabel.Styles.RoundedCorners;
			lblInfo.TabIndex = 169;
			lblInfo.Text = "..";
			lblInfo.TextAlignmentHozontal = StringAlignment.Center;
			lblInfo.Visible = false;
			lblInfo.Click += LblInfo_Click;

			// btnShortestRoute
			btnShortestRoute.BackColor = Color.Yellow;
			btnShortestRoute.BackgroundImage = (Image)resources.GetObject("btnShortestRoute.BackgroundImage");
			btnShortestRoute.BackgroundImageLayout = ImageLayout.Stretch;
			btnShortestRoute.Location = new Point(6, 78);
			btnShortestRoute.Margin = new Padding(0);
			btnShortestRoute.MaskPicture = (Bitmap)resources.GetObject("btnShortestRoute.MaskPicture");
			btnShortestRoute.MouseOverBackColor = Color.LawnGreen;
			btnShortestRoute.Name = "btnShortestRoute";
			btnShortestRoute.OpacityThreshold = 9;
			btnShortestRoute.PictureOpacity = 100;
			btnShortestRoute.Size = new Size(16, 16);
			btnShortestRoute.Style = RoMaskedPicture.Styles.Picture;
			btnShortestRoute.TabIndex = 162;
			btnShortestRoute.Visible = false;
			btnShortestRoute.Click += PxbShortestRouteClick;

			// btnSelectBookmark
			btnSelectBookmark.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnSelectBookmark.AutoSizeFont = false;
			btnSelectBookmark.BackColor = Color.FromArgb(230, 230, 230);
			btnSelectBookmark.BackgroundImageLayout = ImageLayout.Zoom;
			btnSelectBookmark.BackImageScale = 100F;
			btnSelectBookmark.BorderColor = Color.FromArgb(150, 170, 190);
			btnSelectBookmark.BorderWidth = 2;
			btnSelectBookmark.CornerRadius = 0;
			btnSelectBookmark.FlatStyle = FlatStyle.Flat;
			btnSelectBookmark.FocussedBackColor = Color.FromArgb(200, 210, 220);
			btnSelectBookmark.FocussedBorderColor = Color.Black;
			btnSelectBookmark.FocussedBorderWidth = 2;
			btnSelectBookmark.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnSelectBookmark.ForeColor = Color.MediumBlue;
			btnSelectBookmark.ImageOffset = new Point(0, 0);
			btnSelectBookmark.Location = new Point(477, 28);
			btnSelectBookmark.Margin = new Padding(0);
			btnSelectBookmark.MouseOverBackColor = Color.FromArgb(200, 210, 220);
			btnSelectBookmark.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnSelectBookmark.MouseOverBorderWidth = 2;
			btnSelectBookmark.MouseOverForeColor = Color.MediumBlue;
			btnSelectBookmark.Name = "btnSelectBookmark";
			btnSelectBookmark.Size = new Size(86, 24);
			btnSelectBookmark.Style = FendaBex.Styles.RoundLeftCap;
			btnSelectBookmark.TabIndex = 168;
			btnSelectBookmark.TemplateButton = null;
			btnSelectBookmark.Text = "Bookmarks";
			btnSelectBookmark.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			btnSelectBookmark.TextAlignVertical = FendaBex.AlignmentV.Center;
			btnSelectBookmark.TextOffset = new Point(0, 0);
			btnSelectBookmark.Transparency = 255;
			btnSelectBookmark.UseGlobalProperties = false;
			btnSelectBookmark.UseVisualStyleBackColor = false;
			btnSelectBookmark.Click += btnSelectBookmark_Click;

			// lblDistanceORS
			lblDistanceORS.AutoSizeFont = false;
			lblDistanceORS.BackColor = Color.DarkOrchid;
			lblDistanceORS.BackgroundImageLayout = ImageLayout.Zoom;
			lblDistanceORS.BackImageScale = 100F;
			lblDistanceORS.BorderColor = Color.Black;
			lblDistanceORS.BorderWidth = 0;
			lblDistanceORS.CornerRadius = 9;
			lblDistanceORS.FocussedBackColor = Color.DarkOrchid;
			lblDistanceORS.FocussedBorderColor = Color.Black;
			lblDistanceORS.FocussedBorderWidth = 0;
			lblDistanceORS.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDistanceORS.ForeColor = Color.White;
			lblDistanceORS.ImageOffset = new Point(0, 0);
			lblDistanceORS.Location = new Point(23, 205);
			lblDistanceORS.MouseOverBackColor = Color.DarkOrchid;
			lblDistanceORS.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			lblDistanceORS.MouseOverBorderWidth = 2;
			lblDistanceORS.MouseOverForeColor = Color.White;
			lblDistanceORS.Name = "lblDistanceORS";
			lblDistanceORS.Size = new Size(144, 23);
			lblDistanceORS.Style = FendaBex.Styles.Rectangle;
			lblDistanceORS.TabIndex = 164;
			lblDistanceORS.TemplateButton = null;
			lblDistanceORS.TextAlign = ContentAlignment.MiddleLeft;
			lblDistanceORS.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			lblDistanceORS.TextAlignVertical = FendaBex.AlignmentV.Center;
			lblDistanceORS.TextOffset = new Point(0, 0);
			lblDistanceORS.Transparency = 255;
			lblDistanceORS.UseGlobalProperties = false;
			lblDistanceORS.UseVisualStyleBackColor = false;
			lblDistanceORS.Visible = false;
			lblDistanceORS.Click += LblDistanceORS_Click;

			// btnFastestRoute
			btnFastestRoute.BackColor = Color.Yellow;
			btnFastestRoute.BackgroundImage = (Image)resources.GetObject("btnFastestRoute.BackgroundImage");
			btnFastestRoute.BackgroundImageLayout = ImageLayout.Stretch;
			btnFastestRoute.Location = new Point(169, 78);
			btnFastestRoute.Margin = new Padding(0, 0, 1, 0);
			btnFastestRoute.MaskPicture = (Bitmap)resources.GetObject("btnFastestRoute.MaskPicture");
			btnFastestRoute.MouseOverBackColor = Color.LawnGreen;
			btnFastestRoute.Name = "btnFastestRoute";
			btnFastestRoute.OpacityThreshold = 9;
			btnFastestRoute.PictureOpacity = 100;
			btnFastestRoute.Size = new Size(16, 16);
			btnFastestRoute.Style = RoMaskedPicture.Styles.Picture;
			btnFastestRoute.TabIndex = 161;
			btnFastestRoute.Visible = false;
			btnFastestRoute.Click += PxbFastestRouteClick;

			// lblDistanceGoogle
			lblDistanceGoogle.AutoSizeFont = false;
			lblDistanceGoogle.BackColor = Color.DarkRed;
			lblDistanceGoogle.BackgroundImageLayout = ImageLayout.Zoom;
			lblDistanceGoogle.BackImageScale = 100F;
			lblDistanceGoogle.BorderColor = Color.Black;
			lblDistanceGoogle.BorderWidth = 0;
			lblDistanceGoogle.CornerRadius = 9;
			lblDistanceGoogle.FocussedBackColor = Color.DarkRed;
			lblDistanceGoogle.FocussedBorderColor = Color.Black;
			lblDistanceGoogle.FocussedBorderWidth = 0;
			lblDistanceGoogle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDistanceGoogle.ForeColor = Color.White;
			lblDistanceGoogle.ImageOffset = new Point(0, 0);
			lblDistanceGoogle.Location = new Point(23, 153);
			lblDistanceGoogle.MouseOverBackColor = Color.DarkRed;
			lblDistanceGoogle.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			lblDistanceGoogle.MouseOverBorderWidth = 2;
			lblDistanceGoogle.MouseOverForeColor = Color.White;
			lblDistanceGoogle.Name = "lblDistanceGoogle";
			lblDistanceGoogle.Size = new Size(144, 23);
			lblDistanceGoogle.Style = FendaBex.Styles.Rectangle;
			lblDistanceGoogle.TabIndex = 161;
			lblDistanceGoogle.TemplateButton = null;
			lblDistanceGoogle.TextAlign = ContentAlignment.MiddleLeft;
			lblDistanceGoogle.TextAlignHorizontal = FendaBex.AlignmentH.Center;
			lblDistanceGoogle.TextAlignVertical = FendaBex.AlignmentV.Center;
			lblDistanceGoogle.TextOffset = new Point(0, 0);
			lblDistanceGoogle.Transparency = 255;
			lblDistanceGoogle.UseGlobalProperties = false;
			lblDistanceGoogle.UseVisualStyleBackColor = false;
			lblDistanceGoogle.Visible = false;
			lblDistanceGoogle.Click += LblDistanceGoogleMaps_Click;

			// MainForm
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(240, 240, 240);
			BackgroundImageLayout = ImageLayout.Center;
			ClientSize = new Size(850, 711);
			Controls.Add(lblDistanceMapquestShortest);
			Controls.Add(lblDistanceMapquest);
			Controls.Add(btnDeviceLocation);
			Controls.Add(lblInfo);
			Controls.Add(btnShortestRoute);
			Controls.Add(btnSelectBookmark);
			Controls.Add(lblDistanceORS);
			Controls.Add(btnFastestRoute);
			Controls.Add(btnEditBookmarks);
			Controls.Add(lblDistanceGoogle);
			Controls.Add(btnQuickmap4Edit);
			Controls.Add(lblORS);
			Controls.Add(btnQuickmap3Edit);
			Controls.Add(lblMapQuest);
			Controls.Add(btnQuickmap2Edit);
			Controls.Add(lblGoogle);
			Controls.Add(btnQuickmap1Edit);
			Controls.Add(btnQuickmap4);
			Controls.Add(btnQuickmap3);
			Controls.Add(btnQuickmap2);
			Controls.Add(btnQuickmap1);
			Controls.Add(btnGoogleEarth);
			Controls.Add(btnCrossMapzz);
			Controls.Add(btnMapProviderName);
			Controls.Add(btnRefresh);
			Controls.Add(zoomControl1);
			Controls.Add(btnMapMagnifier);
			Controls.Add(lblDistanceGPXTrack);
			Controls.Add(lblGPXRoute);
			Controls.Add(lblDistanceGPXRoute);
			Controls.Add(lblGPXTrack);
			Controls.Add(lblTracks);
			Controls.Add(pnlTracks);
			Controls.Add(lblMouseLon);
			Controls.Add(lblMouseLblLon);
			Controls.Add(lblMouseLblLat);
			Controls.Add(lblMouseLat);
			Controls.Add(lblFavourites);
			Controls.Add(lblRouting);
			Controls.Add(pnlRouting);
			Controls.Add(pnlFavourites);
			Controls.Add(pnlMarkers);
			Controls.Add(lblMarkers);
			Controls.Add(lblSearch);
			Controls.Add(pnlSearch);
			Controls.Add(menuStrip1);
			Controls.Add(MainMapControl);
			ForeColor = SystemColors.ControlText;
			Icon = (Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			MinimumSize = new Size(600, 400);
			Name = "MainForm";
			Padding = new Padding(2, 0, 0, 2);
			StartPosition = FormStartPosition.Manual;
			Text = "     ";
			FormClosing += MainFormFormClosing;
			Load += MainFormLoad;
			Shown += MainFormShown;
			ResizeEnd += MainFormResizeEnd;
			LocationChanged += MainForm_LocationChanged;
			MouseEnter += MainForm_MouseEnter;
			Move += MainForm_Move;
			Resize += MainFormResize;
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			pnlSearch.ResumeLayout(false);
			pnlSearch.PerformLayout();
			pnlRouting.ResumeLayout(false);
			pnlMarkers.ResumeLayout(false);
			contextMenuStrip1.ResumeLayout(false);
			pnlFavourites.ResumeLayout(false);
			pnlTracks.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
