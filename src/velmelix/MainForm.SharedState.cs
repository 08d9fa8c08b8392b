/*
 * Keeps the application-wide state as static members of MainForm, so every form reads and writes
 * the same lists, overlays, settings and flags without passing references around. The collections
 * (tracks, map objects, favourites, routes, markers) and the GMapOverlay instances are created
 * once, when the type initializes, and live for the whole run. Other forms work directly on them:
 * the route-to-track dialog reads the first route of a provider overlay, appends to TrackList and
 * sets workTrackIndex. Several values are snapshots taken at type initialization, such as the
 * culture's number separators, the ini file path and the embedded images, so later changes to
 * their sources are not seen here. Static initializers run in textual order, which matters where
 * one field is seeded from another.
 */
namespace velmelix {
	using System;
	using System.Windows.Forms;
	using ValteLor;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;
	using GMap.NET.MapProviders;
	using System.Windows.Forms.DataVisualization.Charting;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Net;
	using System.Runtime.CompilerServices;
	using static System.Net.WebRequestMethods;
	using static System.Windows.Forms.VisualStyles.VisualStyleElement;

	using System.Reflection.Emit;
	
	#pragma warning disable CS0105 // Using directive duplicated at line 4


	
	public partial class MainForm : Form {


		/// <summary>
		/// Track objects carry their own Index; the route-to-track dialog appends a track only when
		/// its Index equals Count before the add, so Index matches the list position.
		/// </summary>
		public static System.Collections.Generic.List<Track> TrackList { get; set; } = new System.Collections.Generic.List<Track>();
		public static System.Collections.Generic.List<MapObject> MapObjectList { get; set; } = new System.Collections.Generic.List<MapObject>();
		/// <summary>
		/// Starts at 0 even while TrackList is empty, so readers must check it against
		/// TrackList.Count before indexing.
		/// </summary>
		public static int workTrackIndex = 0;
		/// <summary>
		/// Alpha 255 makes the default track colour fully opaque blue.
		/// </summary>
		public static Color DefaultTrackColor { get; set; } = Color.FromArgb(255, Color.Blue);
		public static System.Collections.Generic.List<Favourite> placesList = new System.Collections.Generic.List<Favourite>();
		public static System.Collections.Generic.List<ValteLor.OsmMarker> OsmMarkerList = new System.Collections.Generic.List<ValteLor.OsmMarker>();
		public static System.Collections.Generic.List<GoogleIcon> GoogleIconList = new System.Collections.Generic.List<GoogleIcon>();

		/// <summary>
		/// Read once when MainForm's static members initialize; a later change to Program's value
		/// is not picked up here.
		/// </summary>
		public static string crossMapsIniFile = Program.Crossmapzz_iniFile;
		public static System.Collections.Generic.List<GeoRoute> routeCollection = new System.Collections.Generic.List<GeoRoute>();
		public static double RouteDistanceORS = 0;
		public static int RouteDurationORS = 0;
		public static System.Collections.Generic.List<PointLatLng> mapquestPointsFas = new System.Collections.Generic.List<PointLatLng>();
		public static System.Collections.Generic.List<PointLatLng> mapquestPointsSho = new System.Collections.Generic.List<PointLatLng>();

		public static double MapMagnifierZoom { get; set; } = 17.0;
		public static Point waypointOffset = new Point(-2, -38); //only for size 24x24
		public static Point nonWaypointOffset = new Point(-2, -2); //only for size 24x24
		public static Point HRwaypointOffset = new Point(-2, -38); //only for size 24x24
		public static Point PoiIconOffset = new Point(0, 0); //only for size 24x24
		/// <summary>
		/// Captured once from the culture current at type initialization, for example "." under
		/// en-US or "," under de-DE; a later culture change leaves this value stale.
		/// </summary>
		public static string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; //decimal separator used by Lng,Lat coords

		public static string groupSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

		public static List<PointLatLng> RouteMarkers = new List<PointLatLng> { };
		public static int OsmQueryNr = 0;
		public static string mapviewDescr = "";

		public static int loopCounter = 0;
		public static int hybridRoutingState = -1;
		public static string hybridRoutingFinalKeyword = "";
		public static string hybridRoutingFinalMapquestKeyword = "";
		public static string hybridRoutingFinalMapquestShortestKeyword = "";
		public static string hybridRoutingFinalBingKeyword = "";
		public static string hybridRoutingFinalGoogleKeyword = "";
		public static bool hybridRouteSnapWaypointsToRoute = true;
		public static bool hybridRouteSnapWaypointsToFavourite = true;
		public static bool hybridRouteAskWaypointName = false;

		private static PointLatLng mapPosition = PointLatLng.Empty;

		public static bool ShowDegreesGrid { get; set; } = false;

		public static double MainMapZoom { get; set; } = 12;
		public static string appName = "  VelmeLix";

		public static string marginLtxt = "";
		public static string marginRtxt = "";
		public static string marginTtxt = "";
		public static string marginBtxt = "";
		public static int marginL = 0;
		public static int marginR = 0;
		public static int marginT = 0;
		public static int marginB = 0;
		public static bool marginsSameSize = false;
		public static int dpi = 100;
		public static string imagesFolder = "";
		public static string favouritesFolder = "";
		public static string tracksFolder = "";
		public static int pageOrientation = 3;
		/// <summary>
		/// Field initializers run top to bottom, so this gets 3 from the line above; if it were
		/// moved above pageOrientation it would read 0. Later assignments to pageOrientation do not
		/// propagate here.
		/// </summary>
		public static int pageOrientationToUse = pageOrientation;

		public static string providerName = "";
		public static int MapProviderIndex = 0;

		public static int quickmap1 = 0;
		public static int quickmap2 = 0;
		public static int quickmap3 = 0;
		public static int quickmap4 = 0;

		public static bool autoRetrieveElevation = false;
		public static bool ShowGradients = false;
		public static bool ShowTrackpoints = false;
		public static bool showFavToolTips = false;
		public static bool ShowWaypointToolTips = false;
		public static bool showPoiToolTips = false;

		public static int markerSize = 0;
		public static int pictureSize = 0;
		public static System.Drawing.Color CurrentMarkerColor1 { get; set; } = System.Drawing.Color.Violet;
		public static System.Drawing.Color CurrentMarkerColor2 { get; set; } = System.Drawing.Color.Black;

		public static GMapOverlay ovlAccentMarker { get; set; } = new GMapOverlay("accent");
		/// <summary>
		/// The route-to-track dialog treats Routes[0] of this overlay and of the MapQuest, MapQuest
		/// shortest and ORS overlays as that provider's current result, and lists it only when its
		/// Distance is above zero.
		/// </summary>
		public static GMapOverlay ovlRouteGoogle = new GMapOverlay("ovlRouteGoogle");
		public static GMapOverlay ovlRouteMapQuest = new GMapOverlay("ovlRouteMapQuest");
		public static GMapOverlay ovlRouteMapQuestShortest = new GMapOverlay("ovlRouteMapQuestShortest");
		public static GMapOverlay ovlRouteORS = new GMapOverlay("ovlRouteORS");
		public static GMapOverlay ovlRouteMarkers = new GMapOverlay("ovlRoutingMarkers");
		public static GMapOverlay ovlRouteGPXRoute = new GMapOverlay("ovlGPXRoute");
		public static GMapOverlay ovlTracks = new GMapOverlay("ovlTracks");
		public static GMapOverlay ovlRouteAccent = new GMapOverlay("ovlRouteAccent");

		public static GMapOverlay ovlPointsOverRoutes = new GMapOverlay("ovlPointsOverRoutes");
		public static GMapOverlay ovlPointsOverTracks = new GMapOverlay("ovlPointsOverTracks");
		public static GMapOverlay ovlHybridRoutesAutomatic = new GMapOverlay("hybridRoutesAutomatic");
		public static GMapOverlay ovlHybridRouteManual = new GMapOverlay("hybridrouteManual");
		public static GMapOverlay ovlHybridRouteCompareAll = new GMapOverlay("hybridrouteCompareAll");

		public static GMapOverlay ovlOsmNodes { get; set; } = new GMapOverlay("nodes");
		public static GMapOverlay ovlOsmWays { get; set; } = new GMapOverlay("ways");
		public static GMapOverlay ovlOsmRelations { get; set; } = new GMapOverlay("relations");
		public static GMapOverlay ovlOsmResults = new GMapOverlay("ovlOsmresults");

		public static GMapOverlay ovlWaypoints = new GMapOverlay("ovlWaypoints");
		public static GMapOverlay ovlFavourites = new GMapOverlay("ovlFavourites");
		public static GMapOverlay ovlMapObjects = new GMapOverlay("ovlMapObjects");
		public static GMapOverlay ovlGooglePlaces = new GMapOverlay("ovlGooglePlaces");
		public static GMapOverlay ovlMapMarkers = new GMapOverlay("ovlMarkers");

		//Location Markers. Different colors to distinguish locations and make identiying easier
		public static PointLatLng markposRo = PointLatLng.Empty;
		public static PointLatLng markposGe = PointLatLng.Empty;
		public static PointLatLng markposGr = PointLatLng.Empty;
		public static PointLatLng markposBl = PointLatLng.Empty;

		//Sticky route mode 
		public static string currentRoutingMode = "none";

		//Meters Miles System
		public static string LengthUnit = "metric";

		//Process
		public static bool crossmapzzRunning = false;
		/// <summary>
		/// Written by the route-to-track dialog's elevation checkbox, but only when the box is
		/// toggled; the box starts checked, so a dialog left untouched does not change this flag.
		/// </summary>
		public static bool updateElevation = false;
		public static string jtoken = "YOUR_ENCRYPTED_TOKEN";
		public static string LocationSearchResult = "";


		//messages vers 12
		public static bool confirmCloseIfUnsavedData { get; set; } = true;

		/// <summary>
		/// Created up front so the edit scratch objects start non-null.
		/// </summary>
		public static Favourite editedFavourite = new Favourite(PointLatLng.Empty, GMarkerGoogleType.none);
		public static WayPoint editedWaypoint = new WayPoint();

		/// <summary>
		/// Stays null until a GPX route is assigned, so readers need a null check.
		/// </summary>
		public static GeoRoute GPXRoute = null;
		public static bool showFavourites = true;
		public static bool drawLock = false;
		public static bool stitchMode = false;

		/// <summary>
		/// These images load at type initialization; an exception thrown inside
		/// getImageFromResourceManager would surface as a TypeInitializationException on first use
		/// of any MainForm static member.
		/// </summary>
		public static Image catCircle = general.getImageFromResourceManager("velmelix.symbols.circle.png");
		public static Image imgDrawOn = general.getImageFromResourceManager("velmelix.symbols.pencilDown.png");
		public static Image imgDrawOff = general.getImageFromResourceManager("velmelix.symbols.pencilUp.png");
		public static Image imgDrawLockOn = general.getImageFromResourceManager("velmelix.symbols.lock_locked-24.png");
		public static Image imgDrawLockOff = general.getImageFromResourceManager("velmelix.symbols.lock_open-24.png");

		/// <summary>
		/// One shared instance avoids repeated identical seeds from rapid construction;
		/// System.Random instance methods are not thread-safe, so calls from several threads need
		/// their own synchronization.
		/// </summary>
		public static readonly Random random = new Random();

		public static int latestUpdate = 100;
		public static List<RoutePoint> HrManualRoutePointList = new List<RoutePoint>();

		public static string elevationChartMode = "";

		public static string josmInstallFolder = "";

		public static bool ShowOsmCenterOnWays { get; set; } = false;
		public static int PolylineStrokeWidth { get; set; } = 3;
		public static int PolygonStrokeWidth { get; set; } = 2;
		public static int PolygonFillTransparency { get; set; } = 64;
		public static bool ShowGluedOsmObjects { get; set; } = false;
		public static bool MapControlTracksDirty { get; set; } = false;
		public static bool ShowHowToTips { get; set; } = true;
		public static bool ActivateWindowOnMouseHover { get; set; } = true;
		public static Color AnchorColor { get; set; } = Color.DarkRed;
		public static int MapCenterUse { get; set; } = 0;
		public static List<jmMapProvider> jmMapProviderList = new List<jmMapProvider> { };

		/// <summary>
		/// Matches the field order and types of the Win32 ICONINFO structure; C# structs default to
		/// sequential layout, so the order must stay as is if instances are marshalled to native
		/// icon functions.
		/// </summary>
		public struct IconInfo {
			public bool fIcon;
			public int xHotspot;
			public int yHotspot;
			public IntPtr hbmMask;
			public IntPtr hbmColor;
		}

		/// <summary>
		/// Each provider is the library's singleton Instance, cached here so all maps share the
		/// same provider objects.
		/// </summary>
		public static OpenTopoMapProvider OpenTopoMap = OpenTopoMapProvider.Instance;
		public static OpenRailwayMapProvider OpenRailwayMap = OpenRailwayMapProvider.Instance;
		public static CadastreFranceMapProvider CadastreFrance = CadastreFranceMapProvider.Instance;
		public static PnoaSpainMapProvider Pnoa = PnoaSpainMapProvider.Instance;
		public static GoogleSatelliteMapProviderJm GoogleSat = GoogleSatelliteMapProviderJm.Instance;
		public static GoogleHybridMapProviderJm GoogleHyb = GoogleHybridMapProviderJm.Instance;
		public static GoogleTrafficMapProvider GoogleTraf = GoogleTrafficMapProvider.Instance;
		public static OpenOutdoorsMapProvider OutdoorsMap = OpenOutdoorsMapProvider.Instance;

		public static bool favCollectionChanged = false;
		/// <summary>
		/// Starts as an empty, unnamed track so the field is non-null before any route is
		/// converted.
		/// </summary>
		public static Track rteTrack = new Track(new System.Collections.Generic.List<PointLatLng>(), "");

		//Choice of draggin the map
		public static int drawChoice = 4;   //1: only map, 2:only route, 3: Route or map, 4: Route and map(best)
		public static bool saveCurrent = true;
		public static bool WptImported = false;
		public static bool TrkImported = false;
		public static bool gpxRteImported = false;


		/// <summary>
		/// Stacks give last-in-first-out order, so the most recently pushed search position is the
		/// first to come back.
		/// </summary>
		public static System.Collections.Generic.Stack<PointLatLng> UndoSearchMapPosition = new System.Collections.Generic.Stack<PointLatLng> { };
		public static System.Collections.Generic.Stack<PointLatLng> RedoSearchMapPosition = new System.Collections.Generic.Stack<PointLatLng> { };


		//Manage Streetview from different windows
		public static streetview lastUsedStreetView = null;

		public static double maxDeviation = 0;
		public static double maxDistance = 0;
	}
}
