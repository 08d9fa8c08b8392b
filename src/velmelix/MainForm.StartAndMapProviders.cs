using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

// libs for calculating routes
using ValteLor;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using QuaneLio;

namespace velmelix
{
	// class MainForm
	public partial class MainForm : Form
	{
		// program related variables
		public string waypoints= "";
		public string lat = "";
		public string lon = "";
		private bool setABmarks = true;
		int threadTimeout = 30000;
		string routeALat = "";
		string routeALon = "";
		string routeBLat = "";
		string routeBLon = "";
		public List<PointLatLng> googlePoints = new List<PointLatLng>();
		public List<PointLatLng> ORSPoints = new List<PointLatLng>();
		private double ShortestDistance = 9998;
		private int FastestTravelTime = 99999;
		public int RouteOpacity = 84;
		public GeoRoute selectedRoute = new GeoRoute(string.Empty);
		private string startTrack = "";
		private string startMapObject = "";
		private PointLatLng _oldPosition = PointLatLng.Empty;

		// custom bitmaps
		public int picResolution = 100;
		public System.Drawing.Printing.PaperKind paperSize = System.Drawing.Printing.PaperKind.A4;
		public System.Drawing.Printing.PaperSourceKind paperSource = System.Drawing.Printing.PaperSourceKind.AutomaticFeed;

		// maps and overlays
		// user mouse controlled MAP
		public GMapControl MainMapControl = new GMapControl();

		private string gpxToImport = "";
		private string longClickedControlName = "";
		public PointLatLng CameraClickedPoint { get; set; } = PointLatLng.Empty;
		public Dictionary<string, PointLatLng> markerInfo = new Dictionary<string, PointLatLng>();
		elevationChart elechrt = new elevationChart();
		private System.Drawing.Point clickPositionOriginal = new System.Drawing.Point(0, 0);
		private System.Drawing.Point clickPositionNew = new System.Drawing.Point(0, 0);
		private Stack<Track> undoStack = new Stack<Track>();
		private Stack<Track> redoStack = new Stack<Track>();
		private int nextItemPanelTop = 120;
		private int sidePanelSpacing = 2;
		private int showFavsTriState = 1;
		private PointLatLng oldMaplocation = PointLatLng.Empty;
		private Color rightPanelHeadersBackcolor = Color.MediumSeaGreen;
		List<string> searchTexts = new List<string>();
		private string ttText = "";
		public int currentTrackIndex = -1;
		int markerIndex = -1;
		string instructionTxt = "Click to set the camera position, right-click to set the view direction";

		// ------------------------------------------------

		public MainForm()
		{
		}

		// ------------------------------------------------

		public MainForm(string[] p_args)
		{
			// Throws NullReferenceException on a null array before the null-conditional checks
			// further down are reached; an empty array leaves StartupParameters null.
			if (p_args.Length == 0)
			{
				StartupParameters = null;
			}
			else
			{
				StartupParameters = p_args;
			}

			if ((p_args?.Length > 0) && p_args[0].ToLower().Contains(".gpx"))
			{
				// Only a first argument naming a ".gpx" file is taken as a track to open, so the
				// later ".gpx" check only re-assigns the same value.
				startTrack = p_args[0];
			}

			// initialize user interface
			InitializeComponent();

			// Assigned before the settings, database and marker setup below, so anything they
			// reach through the static reference already finds this form.
			self = this;
			this.Text = appName + ' ' + Program.AppVersion;

			arrowUpWhite = MakeGraphic.UpDownArrowImage(lblSearch, true);
			arrowDownWhite = MakeGraphic.UpDownArrowImage(lblSearch, false);

			db_manage.dbCreate(db_manage.VelmelixDbFile);
			mapObjectsManage.dbCreate(mapObjectsManage.MapObjectsDbFile);

			applyLicenseInfo();
            
			lblMouseLat.Parent = MainMapControl;
			lblMouseLblLat.Top = 2;
			lblMouseLblLat.Parent = MainMapControl;
			lblMouseLon.Top = 2;
			lblMouseLon.Parent = MainMapControl;
			lblMouseLblLon.Top = 2;
			lblMouseLblLon.Parent = MainMapControl;
			lblMouseLat.Top = 2;

			// configure main map
			MainMapControl.IgnoreMarkerOnMouseWheel = true;
			MainMapControl.DragButton = System.Windows.Forms.MouseButtons.Left;

			MainMapControl.DisableFocusOnMouseEnter = true;

			// Must run before setPushpinSize and the tooltip setup below, which dereference the
			// marker objects created here.
			defineMarkers();
            
			// Settings are read before the provider list and applySettings, because the provider
			// index, quick maps and marker size come from them.
			readSettings();

			CreateJmMapProviderList();

			// initialize main form size and location
			mainformLeft = Left;
			mainformTop = Top;
			mainformWidth = Width;
			mainformHeight = Height;

			// The size and location captured just above are the values applySettings starts from.
			applySettings(true);

			// Runs after readSettings and before any tile is requested, so the protocol is fixed
			// before the first web call.
			SetSecurityMode(StartupParameters);

			// load default map provider arguments
			setMapProviderThings(MapProviderIndex);

			// set tags for pushpin markers
			markRood.Tag = "mRood";
			markGeel.Tag = "mGeel";
			markBlauw.Tag = "mBlauw";
			markGroen.Tag = "mGroen";

			// add A and B markers to main map
			markRouteA.ToolTipText = "Route start point";
			markRouteA.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
			markRouteA.ToolTip.Stroke = new Pen(Color.Black, 1);
			// Shifts the marker image left by half its width and up by its height minus two, so
			// the tip sits on the coordinate; for a 32x32 image the offset is (-16,-30).
			markRouteA.Offset = new Point(-markRouteA.Size.Width / 2,
				-(markRouteA.Size.Height - 2));
			markRouteB.ToolTipText = "Route end point";
			markRouteB.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
			markRouteB.ToolTip.Stroke = new Pen(Color.Black, 1);
			markRouteB.Offset = new Point(-markRouteB.Size.Width / 2,
				-(markRouteB.Size.Height - 2));

			routingBackColorInactive = btnRoutingFoot.BackColor;
			routingBackColorActive = btnRoutingFoot.FlatAppearance.MouseOverBackColor;

			setPushpinSize(markerSize);

			// add overlays to main map
			MainMapControl.Overlays.Add(ovlOsmResults);
			MainMapControl.Overlays.Add(ovlOsmNodes);
			MainMapControl.Overlays.Add(ovlOsmWays);
			MainMapControl.Overlays.Add(ovlOsmRelations);
			MainMapControl.Overlays.Add(ovlMapObjects);
			MainMapControl.Overlays.Add(ovlGooglePlaces);
			MainMapControl.Overlays.Add(ovlRouteGoogle);
			MainMapControl.Overlays.Add(ovlRouteORS);
			MainMapControl.Overlays.Add(ovlRouteMapQuest);
			MainMapControl.Overlays.Add(ovlRouteMapQuestShortest);
			MainMapControl.Overlays.Add(ovlRouteGPXRoute);
			MainMapControl.Overlays.Add(ovlTracks);
			MainMapControl.Overlays.Add(ovlRouteAccent);
			MainMapControl.Overlays.Add(ovlPointsOverTracks);
			MainMapControl.Overlays.Add(ovlPointsOverRoutes);
			MainMapControl.Overlays.Add(ovlFavourites);
			MainMapControl.Overlays.Add(ovlRouteMarkers);
			MainMapControl.Overlays.Add(ovlWaypoints);
			MainMapControl.Overlays.Add(ovlHybridRoutesAutomatic);
			MainMapControl.Overlays.Add(ovlHybridRouteManual);
			MainMapControl.Overlays.Add(ovlHybridRouteCompareAll);
			MainMapControl.Overlays.Add(ovlMapMarkers);
			MainMapControl.Overlays.Add(ovlAccentMarker);

			// The two-letter codes passed here identify each route source and are used as they
			// stand.
			currentRouteMapquestFast = new GeoRoute("mf");
			currentRouteMapquestShort = new GeoRoute("ms");
			currentRouteGoogle = new GeoRoute("go");
			currentRouteORS = new GeoRoute("bi");

			MainMapPosition = MainMapControl.Position;
			clickPosition = MainMapControl.Position;

			// ------------------------------------------------------------

			// if this app is launched by double clicking a gpx file, start that file

			if ((p_args?.Length > 0) && p_args[0].ToLower().Contains(".gpx"))
			{
				startTrack = p_args[0];
			}

			// if this app is launched by double clicking a map object file, import that file

			if ((p_args?.Length > 0) && p_args[0].ToLower().Contains(".mobc"))
			{
				startMapObject = p_args[0];
			}

			// if the crossmapzz form is opened via commandlime flag
			if (runCrossmapzz)
			{
				BtnCrossMaps_Click(null, null);
			}

			// initialize empty waypoint list
			WaypointList = new List<WayPoint>();

			HrMain = new Route();

			// show track with gradients
			showGradientsOnTrack(ShowGradients);

			// show track points
			ShowTrackpointsOnTracks(ShowTrackpoints);

			// hide the distance panel
			showHideDistancePanel(false);

			// initialize Zoom Control
			zoomControl1.ZoomValue = MainMapControl.Zoom;

			setScreenSize();

			BookmarkList = new List<Bookmark>();
			Cursor = Cursors.Arrow;
		}

		private void SetSecurityMode(string[] p_args)
		{
			if ((p_args?.Length > 0))
			{
				try
				{
					// Only the first argument decides when it is not a "security=" flag: the else
					// branch sets Tls12 and leaves the loop. A later "security=" flag after a
					// plain first argument is ignored.
					foreach (string s in p_args)
					{
						string arg = s.ToLower();
						// The length test of more than nine keeps Substring from failing on short
						// arguments and rejects a bare "security=".
						if (arg.Length > 9 && arg.Substring(0, 9) == "security=")
						{
							arg = arg.Substring(9);
							switch (arg)
							{
								// "tls11" selects SecurityProtocolType.Tls, which is TLS 1.0.
								case "tls11":
									System.Net.ServicePointManager.SecurityProtocol
									    = System.Net.SecurityProtocolType.Tls;
									break;
								case "tls12":
									System.Net.ServicePointManager.SecurityProtocol
									    = System.Net.SecurityProtocolType.Tls12;
									break;
								case "default":
									System.Net.ServicePointManager.SecurityProtocol
									    = System.Net.SecurityProtocolType.SystemDefault;
									break;
								// An unknown value after "security=" falls back to TLS 1.2, as
								// when no arguments are given.
								default:
									System.Net.ServicePointManager.SecurityProtocol
									    = System.Net.SecurityProtocolType.Tls12;
									break;
							}
						}
						else
						{
							System.Net.ServicePointManager.SecurityProtocol
									= System.Net.SecurityProtocolType.Tls12;

							break;
						}
					}
				}
				catch (Exception xcp)
				{
					// Setting an unsupported protocol throws; the message is shown and startup
					// continues.
					infoBox.Display("Error message: " + xcp.Message
					        + ".\nThe required security setting is only supported on Windows 7.1 or newer.",
					    "Error in security protocol");
				}
			}
			else
			{
				try
				{
					System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
				}
				catch (Exception xcp)
				{
					infoBox.Display("Error message: " + xcp.Message
					        + ".\nThe required security setting is only supported on Windows 7.1 or newer.",
					    "Error in security protocol");
				}
			}
		}

		private void checkForUpdate(bool p_showNoUpdate)
		{             
			InternetConnection.OpenLink("https://www.mapsoftware.example/download");
		}

		// ------------------------------------------------

		private void MainFormLoad(object sender, EventArgs e)
		{
			// don't use the tile cache
			GMaps.Instance.Mode = GMap.NET.AccessMode.ServerOnly;                            //Access mode is ServerOnly
			MainMapControl.DisableAltForSelection = true;
		}                                                                //Use SHIFT for selection

		private void MainFormShown(object sender, EventArgs e)
		{
			// set background image of directions buttons
			btnRoutingA.BackgroundImage = MakeGraphic.txtBitmap("AIcon", "A");
			btnRoutingB.BackgroundImage = MakeGraphic.txtBitmap("BIcon", "B");

			// set background image of waypointbutton to On or Off
			setBtnWaypointBackBitmap();

			// When closing is requested, the favourite, bookmark and file loading below is
			// skipped.
			if (mustClose)
			{
				Close();
				return;
			}

			// read stored favourites
			db_manage.readFavourites(1, 0, -1);
			// read stored bookmarks
			   db_manage.readBookmarks();

			// Files named on the command line are opened only after favourites and bookmarks are
			// loaded, once the form is shown.
			if (startTrack != string.Empty)
			{
				openGpxTrack(startTrack);
			}

			if (startMapObject != string.Empty)
			{
				ImportMapObjectFile(startMapObject);
			}

			MainMapControl.ReloadMap();

			// position the panels that show search results, favourites
			positionSidePanels();
			showHideDistancePanel(false);

			setEmptyMapBackground(ref MainMapControl);

			MainMapViewArea = MainMapControl.ViewArea;

			// The form is clamped to the screen, leaving a 10 pixel border; a 2000 wide form on a
			// 1920 wide screen becomes 1900 wide at Left 10.
			if (Width > ScreenSize.Width)
			{
				Width = ScreenSize.Width - 20;
				Left = 10;
				Invalidate();
			}

			if (Height > ScreenSize.Height)
			{
				Height = ScreenSize.Height - 20;
				Top = 10;
				Invalidate();
			}
		}

		/// <summary>
		///  Adapt the text of the main form title to the branch of the
		///  available license
		/// </summary>
		public void applyLicenseInfo()
		{
			// Freeware overrides whatever license state was determined and always takes the
			// freeware branch.
			if (Program.Freeware)
			{
				Program.versionInfo = 3;
			}

			switch (Program.versionInfo)
			{
				// The constructor is still running, so closing is requested for MainFormShown; values
				// other than 0 to 3 leave the title unchanged.
				case 0: // no license or no valid license
					mustClose = true;
					break;
				case 3: // freeware
					Text = appName + ' ' + Program.AppVersion;
					buyALicenseKeyToolStripMenuItem.Visible = false;
					licenseInfoToolStripMenuItem.Visible = false;
					break;
				case 2: // free trial
					Text = appName + ' ' + Program.AppVersion + " Trial";
					break;
				case 1:
					Text = appName + ' ' + Program.AppVersion + " Free";
					break;
			}
		}

		/// <summary>
		/// Add the available map sources to the mapprovider-list
		/// </summary>
		/// <returns></returns>
		public static List<jmMapProvider> CreateJmMapProviderList()
		{
			// these map are added to the map selection list
			if (System.IO.File.Exists(Program.StartupFolder + @"\specialmaps.txt"))
			{
				// The file only has to exist; its content is never read.
				IncludeSpecialMaps = true;
			}
			else
			{
				IncludeSpecialMaps = false;
			}

			// The list is static and cleared first, so calling this again rebuilds it instead of
			// adding duplicates.
			jmMapProviderList.Clear();
			jmMapProviderList.Add(new jmMapProvider(0, "OpenStreetMap", GMapProviders.OpenStreetMap));
			jmMapProviderList.Add(new jmMapProvider(1, "OpenCycleMap", GMapProviders.OpenCycleMap));
			jmMapProviderList.Add(new jmMapProvider(2, "OpenCycle L.", GMapProviders.OpenCycleLandscapeMap));
			// Indexes are stored settings values, not list positions; new sources get new numbers
			// and existing numbers keep their meaning.
			jmMapProviderList.Add(new jmMapProvider(27, "OpenOutdoors", OutdoorsMap));
			jmMapProviderList.Add(new jmMapProvider(3, "Bing Map", GMapProviders.BingMap));
			jmMapProviderList.Add(new jmMapProvider(4, "Bing Hybrid", GMapProviders.BingHybridMap));
			jmMapProviderList.Add(new jmMapProvider(5, "Bing Satellite", GMapProviders.BingSatelliteMap));
			jmMapProviderList.Add(new jmMapProvider(6, "Google Map", GMapProviders.GoogleMap));
			jmMapProviderList.Add(new jmMapProvider(10, "ArcGIS Street", GMapProviders.ArcGIS_World_Street_Map));
			jmMapProviderList.Add(new jmMapProvider(11, "ArcGIS Topo", GMapProviders.ArcGIS_World_Topo_Map));
			jmMapProviderList.Add(new jmMapProvider(13, "OpenTopoMap", OpenTopoMap));
			jmMapProviderList.Add(new jmMapProvider(21, "Google Sat.", GoogleSat));
			jmMapProviderList.Add(new jmMapProvider(22, "Google Hybrid", GoogleHyb));
			jmMapProviderList.Add(new jmMapProvider(23, "Google Traffic", GoogleTraf));
			if (IncludeSpecialMaps)
			{
				jmMapProviderList.Add(new jmMapProvider(50, "Cadastre France", CadastreFrance));
				jmMapProviderList.Add(new jmMapProvider(20, "PNOA Spain", Pnoa));
			}

			// The sort order comes from jmMapProvider's comparison, so list position must never be
			// used as an index.
			jmMapProviderList.Sort();

			return jmMapProviderList;
		}

		/// <summary>
		/// Retrieve the name that belongs to a certain map index
		/// </summary>
		/// <param name="p_index"></param>
		/// <returns></returns>
		public static string getMapProvidername(int p_index)
		{
			foreach (jmMapProvider mp in jmMapProviderList)
			{
				if (mp.Index == p_index)
				{
					return mp.Name;
				}
			}

			return "";
		}

		/// <summary>
		/// Retrieve the map provider with the correct index
		/// from the map provider list
		/// </summary>
		/// <param name="p_index"></param>
		/// <returns></returns>
		public static GMapProvider getMapProvider(int p_index)
		{
			foreach (jmMapProvider mp in jmMapProviderList)
			{
				if (mp.Index == p_index)
				{
					return mp.MapProvider;
				}
			}

			// default to OpenStreetMap in case of no match
			MapProviderIndex = 0;
			foreach (jmMapProvider ffmp in jmMapProviderList)
			{
				if (ffmp.Index == 0)
				{
					return ffmp.MapProvider;
				}
			}

			// Reached only when the list has no entry with index 0, for example before the list is
			// built.
			return GMapProviders.OpenStreetMap;
		}

		/// <summary>
		///  Force reload of the selected map provider type
		/// </summary>
		/// <param name="p_providerIndex"></param>
		private void setMainMapProvider(int p_providerIndex)
		{
			// The zoom and position are saved first because changing the provider can reset them;
			// they are restored after the switch.
			double mapZoom = MainMapControl.Zoom;
			PointLatLng mapPosition = MainMapControl.Position;

			foreach (jmMapProvider mp in jmMapProviderList)
			{
				if (mp.Index == p_providerIndex)
				{
					MainMapControl.MapProvider = mp.MapProvider;
					// works for Google too !!
					MainMapControl.Zoom = mapZoom;
					MainMapControl.Position = mapPosition;
					return;
				}
			}

			// default to OpenStreetMap in case of no match
			foreach (jmMapProvider mp in jmMapProviderList)
			{
				if (mp.Index == 0)
				{
					MapProviderIndex = 0;
					MainMapControl.MapProvider = mp.MapProvider;
					MainMapControl.Zoom = mapZoom;
					MainMapControl.Position = mapPosition;
				}
			}
		}

		/// <summary>
		/// Apply the basic stuff of a map provider
		/// </summary>
		/// <param name="p_providerIndex"></param>
		private void setMapProviderThings(int p_providerIndex)
		{
			setMainMapProvider(p_providerIndex); // load map provider on Main control
			                                             // put values in boxes
			txbLat.Text = MainMapControl.Position.Lat.ToString();
			txbLon.Text = MainMapControl.Position.Lng.ToString();
			//Eigenschappen
			MainMapControl.SelectedAreaFillColor = Color.Transparent;
			// Sets a library-wide static timeout of 10 seconds that applies to every provider.
			GMapProvider.TimeoutMs = 10000;
			// show mapprovidername
			btnMapProviderName.Text = getMapProvidername(p_providerIndex);
			accentuateProvider(p_providerIndex);
			MapProviderIndex = p_providerIndex;
			// The user agent and referrer depend on the provider, so they are reset after
			// MapProviderIndex changes.
			GMapProvider.UserAgent = SysTool.MakeUserAgent(MapProviderIndex);
			MainMapControl.MapProvider.RefererUrl = SysTool.MakeReferrer(MapProviderIndex);
		}

		private int getCurrentPresetProviderIndex(int p_preset)
		{
			switch (p_preset)
			{
				case 1:
					return quickmap1;
				case 2:
					return quickmap2;
				case 3:
					return quickmap3;
				case 4:
					return quickmap4;
			}

			// Any preset number outside 1 to 4 uses the first quick map.
			return quickmap1;
		}

		/// <summary>
		/// Allow user to change the source of one of the preset map providers
		/// </summary>
		/// <param name="par_presetNr"></param>
		private void selectPresetMapProvider(int par_presetNr)
		{
			// make sure the index represents a valid mapprovider
			MapProviderIndex = getValidMapProviderIndex(MapProviderIndex);
			exProviderIndex = getCurrentPresetProviderIndex(par_presetNr);

			selectMapProvider smp = new selectMapProvider(jmMapProviderList, exProviderIndex)
			{
				Location = new Point(Right - 180, Top + 20)
			};
			smp.ShowDialog();
			// On cancel the preset keeps its previous provider, which is also made the active map.
			if (smp.returnIndex == -1) // user has cancelled from form
			{
				MapProviderIndex = exProviderIndex;
			}
			else
			{
				MapProviderIndex = smp.returnIndex;
			}

			// assign new index for this quickmap
			switch (par_presetNr)
			{
				case 1:
					quickmap1 = MapProviderIndex;
					btnQuickmap1.Text = getMapProvidername(quickmap1);
					break;
				case 2:
					quickmap2 = MapProviderIndex;
					btnQuickmap2.Text = getMapProvidername(quickmap2);
					break;
				case 3:
					quickmap3 = MapProviderIndex;
					btnQuickmap3.Text = getMapProvidername(quickmap3);
					break;
				case 4:
					quickmap4 = MapProviderIndex;
					btnQuickmap4.Text = getMapProvidername(quickmap4);
					break;
			}

			// activate new provider
			setMainMapProvider(MapProviderIndex);
			btnMapProviderName.Text = getMapProvidername(MapProviderIndex);
			accentuateProvider(MapProviderIndex);
		}

		/// <summary>
		/// Check if an index is in the list of available providers
		/// If not, return 0 (OpenStreetMap)
		/// </summary>
		/// <param name="p_index"></param>
		/// <returns></returns>
		private int getValidMapProviderIndex(int p_index)
		{
			foreach (jmMapProvider mp in jmMapProviderList)
			{
				if (mp.Index == p_index)
				{
					return p_index;
				}
			}

			return 0;
		}

		/// <summary>
		/// Use different colors to indicate which (if any) common
		/// map provider has been selected.
		/// </summary>
		/// <param name="p_providerIndex"></param>
		private void accentuateProvider(int p_providerIndex)
		{
			Color cNor = Color.Gainsboro;
			Color cSel = Color.LightYellow;

			btnQuickmap1.BackColor = cNor;
			btnQuickmap2.BackColor = cNor;
			btnQuickmap3.BackColor = cNor;
			btnQuickmap4.BackColor = cNor;

			// Tests are independent, so several buttons are highlighted when several presets share
			// a provider.
			if (p_providerIndex == quickmap1)
			{
				btnQuickmap1.BackColor = cSel;
			}

			if (p_providerIndex == quickmap2)
			{
				btnQuickmap2.BackColor = cSel;
			}

			if (p_providerIndex == quickmap3)
			{
				btnQuickmap3.BackColor = cSel;
			}

			if (p_providerIndex == quickmap4)
			{
				btnQuickmap4.BackColor = cSel;
			}

			MainMapControl.Focus();
		}

		int calculateIntMargin(string mMarginTxt)
		{
			if (mMarginTxt == string.Empty)
			{
				return 0;
			}

			// Converts a decimal string to whole hundredths of an inch, treating the text as
			// millimetres; "10" gives 10 / 0.254 = 39.37, which is 39. Non-numeric text throws
			// FormatException.
			return (Convert.ToInt32(Convert.ToDouble(mMarginTxt) / 0.254));
		}

		private void setPushpinSize(int sizeNumber)
		{
			Size ih = new Size(0, 0);
			Point iOffSet = new Point(0, 0);

			try
			{
				switch (sizeNumber)
				{
					case 1: // tiny
						ih.Width = 24;
						ih.Height = 24;
						iOffSet.X = -7;
						iOffSet.Y = -24;
						break;
					case 2: // medium
						ih.Width = 32;
						ih.Height = 32;
						iOffSet.X = -9;
						iOffSet.Y = -31;
						break;
					case 3: // large
						ih.Width = 40;
						ih.Height = 40;
						iOffSet.X = -12;
						iOffSet.Y = -40;
						break;
					default: // custom
						ih.Width = markerSize;
						ih.Height = markerSize;
						// A custom size puts the pin tip about a third in from the left and at the
						// bottom edge; a size of 48 gives the offset (-17,-48).
						iOffSet.X = -(markerSize / 3) - 1;
						iOffSet.Y = -(markerSize);
						break;
				}
			}
			catch
			{
				infoBox.Display("Error setting marker size");
			}

			// Reached even after an error, so all four pins always share the same size and offset.
			markRood.Size = ih;
			markRood.Offset = iOffSet;
			markGeel.Size = ih;
			markGeel.Offset = iOffSet;
			markBlauw.Size = ih;
			markBlauw.Offset = iOffSet;
			markGroen.Size = ih;
			markGroen.Offset = iOffSet;
		}

		/// <summary>
		///  define the basic set of markers to select from
		/// </summary>
		private void defineMarkers()
		{
			// The resource names are manifest names of embedded images and must match the
			// namespace and file paths exactly.
			Bitmap iTempRood =
				(Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_rood.png");
			// create two markers with different pic's
			markRood = new GeoMarker(MainMapControl.Position, iTempRood, "pushpin");
			Bitmap iTempGeel =
				(Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_geel.png");
			markGeel = new GeoMarker(MainMapControl.Position, iTempGeel, "pushpin");
			Bitmap iTempBlauw =
				(Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_blauw.png");
			markBlauw = new GeoMarker(MainMapControl.Position, iTempBlauw, "pushpin");
			Bitmap iTempGroen =
				(Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_groen.png");
			markGroen = new GeoMarker(MainMapControl.Position, iTempGroen, "pushpin");

			// create the A and B marker
			markRouteA = new WayPoint("Route start point", MainMapControl.Position,
					MakeGraphic.txtBitmap("A", "A"))
			{
				Use = "rm"
			};

			markRouteB = new WayPoint("Route end point", MainMapControl.Position,
					MakeGraphic.txtBitmap("B", "B"))
			{
				Use = "rm"
			};

			// create the route head marker
			Bitmap iRouteHead
					= (Bitmap)general.getImageFromResourceManager("velmelix.symbols.routehead.png");
			routeHead = new WayPoint("Route head", PointLatLng.Empty, iRouteHead)
			{
				Use = "hrm"
			};
			// Centres the small route head image on its point.
			routeHead.Offset = new Point(-3, -3);
		}
	}             // class MainForm
}             // namespace velmelix
