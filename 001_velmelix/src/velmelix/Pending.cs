// Scaffolding (conventions.md, "Pending.cs"): missing classes with exactly the members their callers use.
// Every body throws NotImplementedException("pending"); a class leaves this file when it is written for real.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	public class about : Form
	{
		public about() { throw new NotImplementedException("pending"); }
	}

	public class ConvertTracksToMapObjects : Form
	{
		public ConvertTracksToMapObjects() { throw new NotImplementedException("pending"); }
	}

	public class CrossMainForm : Form
	{
		public static List<jmMapProvider> jmMapProviderListCrossmapzz;
		public double mainMapZoom;
		public CrossMainForm(PointLatLng p_position, double p_zoom, RectLatLng p_selection, List<jmMapProvider> p_providers, bool p_showTips) { throw new NotImplementedException("pending"); }
		public void clearAllRouteMarkers() { throw new NotImplementedException("pending"); }
		public void clearAllRoutes() { throw new NotImplementedException("pending"); }
		public void clearHRoutemarkerByTag(int p_tag) { throw new NotImplementedException("pending"); }
		public void DefineMapCenterMarker() { throw new NotImplementedException("pending"); }
		public void PositionAllMaps(PointLatLng p_position) { throw new NotImplementedException("pending"); }
		public void saveSettings() { throw new NotImplementedException("pending"); }
		public void syncAllRouteMarkers() { throw new NotImplementedException("pending"); }
		public void syncCursors(PointLatLng p_position) { throw new NotImplementedException("pending"); }
		public void syncHRouteWaypoints() { throw new NotImplementedException("pending"); }
		public void syncMapPositions(PointLatLng p_position, PointLatLng p_mousePosition, bool p_clicked) { throw new NotImplementedException("pending"); }
		public void syncRoute(GeoRoute p_route) { throw new NotImplementedException("pending"); }
		public void syncSelections(RectLatLng p_selection) { throw new NotImplementedException("pending"); }
		public void syncSlaveZooms(double p_zoom) { throw new NotImplementedException("pending"); }
	}

	public class editBookmark : Form
	{
		public string BookmarkName;
		public editBookmark(string p_address) { throw new NotImplementedException("pending"); }
	}

	public class editBookmarks : Form
	{
		public dlgMapPositon gothere;
		public editBookmarks() { throw new NotImplementedException("pending"); }
	}

	public class editCategories : Form
	{
		public editCategories() { throw new NotImplementedException("pending"); }
	}

	public class editFavCats : Form
	{
		public editFavCats() { throw new NotImplementedException("pending"); }
	}

	public class editFavourite : Form
	{
		public dlgShowWait showMessage;
		public editFavourite(PointLatLng p_position, string p_name, string p_address, string p_description) { throw new NotImplementedException("pending"); }
		public editFavourite(Favourite p_favourite) { throw new NotImplementedException("pending"); }
	}

	public class EditFavourites : Form
	{
		public dlgMapPositon gotoFav;
		public EditFavourites() { throw new NotImplementedException("pending"); }
	}

	public class editWeatherList : Form
	{
		public editWeatherList() { throw new NotImplementedException("pending"); }
	}


	public class ElevationProfiler : Form
	{
		public Action<string> paintTrack;
		public Action showAB;
		public ElevationProfiler() { throw new NotImplementedException("pending"); }
	}

	public class exportChoices : Form
	{
		public string choice;
		public exportChoices(string p_file, string p_type, bool p_flag) { throw new NotImplementedException("pending"); }
	}

	public class exportFavourites : Form
	{
		public exportFavourites() { throw new NotImplementedException("pending"); }
	}

	public class exportRoute : Form
	{
		public exportRoute(string p_message) { throw new NotImplementedException("pending"); }
	}

	public class exportTracks : Form
	{
		public exportTracks() { throw new NotImplementedException("pending"); }
	}

	public class exportWaypoints : Form
	{
		public exportWaypoints(string p_source) { throw new NotImplementedException("pending"); }
	}

	public class generateWaypoints : Form
	{
		public Action showWps;
		public generateWaypoints() { throw new NotImplementedException("pending"); }
	}

	public class glueRelationWays : Form
	{
		public glueRelationWays() { throw new NotImplementedException("pending"); }
	}

	public class gpxAnalyzer : Form
	{
		public gpxAnalyzer(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class importKmlPoints : Form
	{
		public importKmlPoints(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class importMapObjects : Form
	{
		public importMapObjects(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class importWaypoints : Form
	{
		public importWaypoints(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class kmlAnalyzer : Form
	{
		public kmlAnalyzer(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class MakeTextLabel : Form
	{
		public MakeTextLabel(string p_text) { throw new NotImplementedException("pending"); }
	}

	public class OsmIds : Form
	{
		public dlgShowWait showMessage;
		public dlgMapPositon locatePlace;
		public OsmIds() { throw new NotImplementedException("pending"); }
		public void SelectMarkerInList(string p_id) { throw new NotImplementedException("pending"); }
	}

	public class OsmStreets : Form
	{
		public dlgShowWait showMessage;
		public dlgMapPositon locatePlace;
		public Action<double> zoomMap;
		public Action<string> zoomFitMap;
		public OsmStreets(string p_mode, RectLatLng p_area) { throw new NotImplementedException("pending"); }
		public void SelectMarkerInList(string p_id) { throw new NotImplementedException("pending"); }
	}

	public class Overpass : Form
	{
		public dlgShowWait showMessage;
		public dlgMapPositon locatePlace;
		public Overpass(string p_mode, RectLatLng p_area) { throw new NotImplementedException("pending"); }
		public void SelectMarkerInList(string p_id) { throw new NotImplementedException("pending"); }
	}

	public class QrDisplay : Form
	{
		public QrDisplay(PointLatLng p_position) { throw new NotImplementedException("pending"); }
	}

	public class Radius : Form
	{
		public Radius(int p_anchorGroupId, PointLatLng p_position, double p_radius) { throw new NotImplementedException("pending"); }
	}

	public class routeAnalyzer : Form
	{
		public routeAnalyzer() { throw new NotImplementedException("pending"); }
	}

	public class SaveHybridRoute : Form
	{
		public hybridRouting.dlgShowMessage showMessageHR;
		public SaveHybridRoute() { throw new NotImplementedException("pending"); }
	}

	public class saveMapObjectsAsFavourites : Form
	{
		public saveMapObjectsAsFavourites() { throw new NotImplementedException("pending"); }
	}

	public class saveOsmMarkersAsFavourites : Form
	{
		public saveOsmMarkersAsFavourites() { throw new NotImplementedException("pending"); }
	}

	public class savePoisAsFavourites : Form
	{
		public savePoisAsFavourites() { throw new NotImplementedException("pending"); }
	}

	public class searchFavourites : Form
	{
		public dlgMapPositon locateFavourite;
		public searchFavourites() { throw new NotImplementedException("pending"); }
	}

	public class SearchGooglePois : Form
	{
		public dlgMapPositon locatePlace;
		public Action<string> zoomMap;
		public dlgShowWait showMessage;
		public SearchGooglePois(string p_searchText) { throw new NotImplementedException("pending"); }
	}

	public class selectBookmark : Form
	{
		public dlgMapPositon gotoBookmark;
		public selectBookmark() { throw new NotImplementedException("pending"); }
	}

	public class selectHybridRoute : Form
	{
		public string chosen;
		public GeoRoute SelectedRoute;
		public selectHybridRoute(GeoRoute p_mapquest, GeoRoute p_google) { throw new NotImplementedException("pending"); }
	}

	public class selectRoute : Form
	{
		public GeoRoute ReturnRoute;
		public selectRoute() { throw new NotImplementedException("pending"); }
	}

	public class selectSearchResult : Form
	{
		public dlgMapPositon locatePlace;
		public selectSearchResult(List<MapquestLocation> p_locations, PointLatLng p_position, string p_searchText, int p_top) { throw new NotImplementedException("pending"); }
	}

	public class ShowCategories : Form
	{
		public ShowCategories() { throw new NotImplementedException("pending"); }
	}

	public class ShowHideMapObjects : Form
	{
		public dlgMapPositon gotoObject;
		public ShowHideMapObjects() { throw new NotImplementedException("pending"); }
	}

	public class showPictures : Form
	{
		public showPictures(int p_groupId) { throw new NotImplementedException("pending"); }
	}

	public class ShowTips : Form
	{
		public ShowTips() { throw new NotImplementedException("pending"); }
	}

	public class speedChart : Form
	{
		public speedChart(Track p_track, double p_distance) { throw new NotImplementedException("pending"); }
	}

	public class splitSaveTrack : Form
	{
		public splitSaveTrack(int p_trackIndex, int p_pointIndex) { throw new NotImplementedException("pending"); }
	}

	public class streetviewSavePicture : Form
	{
		public streetviewSavePicture(Bitmap p_picture, string p_address, PointLatLng p_position, string p_source) { throw new NotImplementedException("pending"); }
	}

	public class TrackEdit : Form
	{
		public ComboBox cmbTracks;
		public CheckBox chkShowGradients;
		public CheckBox chkShowTrackpoints;
		public Action<string> trackDlg;
		public TrackEdit() { throw new NotImplementedException("pending"); }
		public void SaveOptimized() { throw new NotImplementedException("pending"); }
		public void setSelectedIndex(int p_index) { throw new NotImplementedException("pending"); }
		public void UpdateCmbTracks() { throw new NotImplementedException("pending"); }
		public void UpdatePropertiesPanelActiveTrack(Track p_track) { throw new NotImplementedException("pending"); }
	}

	public class trackElevationListGoogle
	{
		public trackElevationListGoogle() { throw new NotImplementedException("pending"); }
		public List<double> getElevationList(Track p_track) { throw new NotImplementedException("pending"); }
	}

	public class trackInfo : Form
	{
		public trackInfo() { throw new NotImplementedException("pending"); }
	}

	public class waypointEdit : Form
	{
		public waypointEdit(WayPoint p_waypoint, bool p_isNew) { throw new NotImplementedException("pending"); }
		public waypointEdit(WayPoint p_waypoint) { throw new NotImplementedException("pending"); }
	}

	public class waypointNameHR : Form
	{
		public string wpName;
		public string wpAddress;
		public string wpDescription;
		public waypointNameHR(PointLatLng p_position, string p_name, string p_address, string p_description) { throw new NotImplementedException("pending"); }
	}

	public class waypointsHRListEdit : Form
	{
		public waypointsHRListEdit() { throw new NotImplementedException("pending"); }
	}

	public class waypointsListEdit : Form
	{
		public waypointsListEdit() { throw new NotImplementedException("pending"); }
		public static WayPoint createNewWaypoint(WayPoint p_waypoint, int p_sequenceNr) { throw new NotImplementedException("pending"); }
	}

	public class weather : Form
	{
		public PointLatLng stationLocation;
		public weather(PointLatLng p_weatherPos) { throw new NotImplementedException("pending"); }
	}

	public class weatherview : Form
	{
		public weatherview() { throw new NotImplementedException("pending"); }
	}
}

namespace velmelix
{
    public class Track : GeoRoute
    {
        public Track(List<PointLatLng> p_points, string p_name) : base(p_points, p_name) { throw new NotImplementedException("pending"); }
        public Track(List<TrackPoint> p_trackPoints, string p_name) : base(p_name) { throw new NotImplementedException("pending"); }
        public Track(List<TrackPoint> p_trackPoints, string p_name, string p_description) : base(p_name) { throw new NotImplementedException("pending"); }
        public Track(List<TrackPoint> p_trackPoints, string p_name, string p_description, double p_length) : base(p_name) { throw new NotImplementedException("pending"); }
        public List<TrackPoint> TrackPoints { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double Length { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public void AddTrackpoint(TrackPoint p_trackPoint) { throw new NotImplementedException("pending"); }
        public Track TrackClone() { throw new NotImplementedException("pending"); }
    }

    public class TrackPoint : GMarkerGoogle
    {
        public int sequenceNr;
        public int trackIndex;
        public double elevation;
        public string time;
        public string status;
        public string lastEdit;
        public TrackPoint() : base(PointLatLng.Empty, GMarkerGoogleType.none) { throw new NotImplementedException("pending"); }
        public TrackPoint(PointLatLng p_position, Bitmap p_bitmap) : base(p_position, p_bitmap) { throw new NotImplementedException("pending"); }
        public TrackPoint(PointLatLng p_position, Bitmap p_bitmap, int p_sequenceNr) : base(p_position, p_bitmap) { throw new NotImplementedException("pending"); }
        public TrackPoint(PointLatLng p_position, GMarkerGoogleType p_type) : base(p_position, p_type) { throw new NotImplementedException("pending"); }
        public TrackPoint TrackpointClone() { throw new NotImplementedException("pending"); }
    }

    public class WayPoint : GMapMarker
    {
        public WayPoint() : base(PointLatLng.Empty) { throw new NotImplementedException("pending"); }
        public WayPoint(string p_name, PointLatLng p_position, Bitmap p_bitmap) : base(p_position) { throw new NotImplementedException("pending"); }
        public WayPoint(string p_name, PointLatLng p_position, int p_sequenceNr, Bitmap p_bitmap, string p_curveId) : base(p_position) { throw new NotImplementedException("pending"); }
        public string Name { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Address { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Description { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Bitmap BackgroundImage { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string CurveId { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double Elevation { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int SequenceNr { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Status { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Use { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public WayPoint WaypointClone() { throw new NotImplementedException("pending"); }
        public static WayPoint AddHrWaypointTooltip(WayPoint p_wayPoint) { throw new NotImplementedException("pending"); }
    }

    public class Route
    {
        public Route() { throw new NotImplementedException("pending"); }
        public string Name { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public List<WayPoint> Waypoints { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int SegmentCount { get { throw new NotImplementedException("pending"); } }
        public void AddRoutepoints(int p_segmentIndex, List<RoutePoint> p_routepoints) { throw new NotImplementedException("pending"); }
        public void AddRouteSegment(RouteSegment p_segment) { throw new NotImplementedException("pending"); }
        public void AddWaypoint(WayPoint p_wayPoint) { throw new NotImplementedException("pending"); }
        public void Clear() { throw new NotImplementedException("pending"); }
        public void ClearRouteSegments() { throw new NotImplementedException("pending"); }
        public List<RoutePoint> GetAllRoutepoints() { throw new NotImplementedException("pending"); }
        public PointLatLng GetRoutepointPosition(int p_segmentIndex, int p_pointIndex) { throw new NotImplementedException("pending"); }
        public RouteSegment GetRouteSegmentByIndex(int p_index) { throw new NotImplementedException("pending"); }
        public int GetRouteSegmentIdByIndex(int p_index) { throw new NotImplementedException("pending"); }
        public int GetRouteSegmentIndexById(int p_id) { throw new NotImplementedException("pending"); }
        public int GetSegmentPointsCountByIndex(int p_index) { throw new NotImplementedException("pending"); }
        public bool HasSegments() { throw new NotImplementedException("pending"); }
        public void InsertRoutepoint(int p_segmentIndex, int p_pointIndex, RoutePoint p_routepoint) { throw new NotImplementedException("pending"); }
        public void InsertRouteSegment(RouteSegment p_segment, int p_index) { throw new NotImplementedException("pending"); }
        public int RemoveLastRouteSegment() { throw new NotImplementedException("pending"); }
        public void RemoveRoutepoint(RoutePoint p_routepoint) { throw new NotImplementedException("pending"); }
        public int RemoveRouteSegmentByIndex(int p_index) { throw new NotImplementedException("pending"); }
        public bool SegmentHasPoints(int p_index) { throw new NotImplementedException("pending"); }
        public void SetPointPosition(int p_segmentIndex, int p_pointIndex, PointLatLng p_position) { throw new NotImplementedException("pending"); }
        public void SetRouteSegmentByIndex(int p_index, RouteSegment p_segment) { throw new NotImplementedException("pending"); }
        public void SetRouteType(int p_index, RouteTypes p_routeType) { throw new NotImplementedException("pending"); }
    }

    public class RouteSegment : GeoRoute
    {
        public RouteSegment() : base("") { throw new NotImplementedException("pending"); }
        public RouteSegment(List<PointLatLng> p_points, string p_name, RouteTypes p_routeType, string p_routeProvider) : base(p_points, p_name, p_routeType, p_routeProvider) { throw new NotImplementedException("pending"); }
        public RouteSegment(List<RoutePoint> p_routepoints, string p_name, RouteTypes p_routeType, string p_routeProvider) : base(p_name) { throw new NotImplementedException("pending"); }
        public List<RoutePoint> Routepoints { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public void SetRoutepointPostion(int p_index, PointLatLng p_position) { throw new NotImplementedException("pending"); }
    }

    public class RoutePoint : GMapMarker
    {
        public RoutePoint() : base(PointLatLng.Empty) { throw new NotImplementedException("pending"); }
        public RoutePoint(PointLatLng p_position, Bitmap p_bitmap) : base(p_position) { throw new NotImplementedException("pending"); }
        public int Id { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int Index { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int SegmentId { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double Elevation { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public static RoutePoint MakeHrManualRoutepoint(PointLatLng p_position, int p_index) { throw new NotImplementedException("pending"); }
    }

    public class Favourite : GMarkerGoogle
    {
        public Favourite(PointLatLng p_position, GMarkerGoogleType p_type) : base(p_position, p_type) { throw new NotImplementedException("pending"); }
        public string Name { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Address { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Description { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class MapObject
    {
        public enum lineStyles { Solid, Dash, Dot, DashDot, DashDotDot }
        public enum fillStyles { Color, HatchHorizontal, HatchVertical, Hatch45deg, Hatch135deg }
        public MapObject() { throw new NotImplementedException("pending"); }
        public int Id { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int UniqueId { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Type { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Name { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string Description { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool Active { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public List<PointLatLng> Points { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public PointLatLng CenterPosition { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public PointLatLng LabelPosition { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool ShowNameLabel { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool LabelOnStem { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string LineColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int LineWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public lineStyles LineStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string FillColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public fillStyles FillStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public MapObject MapObjectClone() { throw new NotImplementedException("pending"); }
    }

    public static class geoTools
    {
        public static WayPoint createNewWaypoint(WayPoint p_wayPoint, int p_sequenceNr, string p_curveId) { throw new NotImplementedException("pending"); }
        public static double DegreeBearing(double p_lat1, double p_lng1, double p_lat2, double p_lng2) { throw new NotImplementedException("pending"); }
        public static double DegreeBearing(PointLatLng p_from, PointLatLng p_to) { throw new NotImplementedException("pending"); }
        public static string formattedArea(double p_area, string p_unit, int p_decimals) { throw new NotImplementedException("pending"); }
        public static double formattedCoordinate(string p_coordinate) { throw new NotImplementedException("pending"); }
        public static string formattedLength(double p_length, string p_unit, int p_decimals, bool p_auto) { throw new NotImplementedException("pending"); }
        public static string formattedLength(double p_length, string p_unit, int p_decimals) { throw new NotImplementedException("pending"); }
        public static double geoDistance(PointLatLng p_from, PointLatLng p_to, string p_unit) { throw new NotImplementedException("pending"); }
        public static PointLatLng GeoOffset(PointLatLng p_position, double p_distance, int p_direction) { throw new NotImplementedException("pending"); }
        public static double get1Elevation(double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
        public static PointLatLng GetInterpolatedPosition(PointLatLng p_a, PointLatLng p_b) { throw new NotImplementedException("pending"); }
        public static Point getMapPoint(GMapControl p_map, double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
        public static Point getMapPoint(GMapControl p_map, double p_lat, double p_lng, int p_dx, int p_dy) { throw new NotImplementedException("pending"); }
        public static List<TrackPoint> getTrackpointsList(Track p_track, bool p_gradients) { throw new NotImplementedException("pending"); }
        public static List<TrackPoint> invertTrackPointsList(List<TrackPoint> p_trackPoints) { throw new NotImplementedException("pending"); }
        public static GeoRoute MakeGeoLine(PointLatLng p_from, PointLatLng p_to, Pen p_pen) { throw new NotImplementedException("pending"); }
        public static GeoRoute makeRouteFromTrack(Track p_track, object p_second) { throw new NotImplementedException("pending"); }
        public static Track makeTrackFromRoute(GeoRoute p_route, bool p_withElevation) { throw new NotImplementedException("pending"); }
        public static string MakeWebstringFromPointlatlon(PointLatLng p_position) { throw new NotImplementedException("pending"); }
        public static List<PointLatLng> RoutepointListToPointLatLngList(List<RoutePoint> p_routepoints) { throw new NotImplementedException("pending"); }
        public static double wholeTrackDistance(Track p_track) { throw new NotImplementedException("pending"); }
    }

    public static class db_manage
    {
        public static string VelmelixDbFile;
        public static SQLiteConnection cnVelmelix;
        public static SQLiteConnection cnSettings;
        public static SQLiteConnection cnLookup;
        public static void dbCreate(string p_dbFile) { throw new NotImplementedException("pending"); }
        public static void AddBookmark(string p_name, double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
        public static void readBookmarks() { throw new NotImplementedException("pending"); }
        public static void readFavourites(int p_a, int p_b, int p_c) { throw new NotImplementedException("pending"); }
        public static void deleteFavourite(int p_id, bool p_ask) { throw new NotImplementedException("pending"); }
        public static string getFavName(string p_id) { throw new NotImplementedException("pending"); }
        public static int getIdentity(string p_table, string p_idField) { throw new NotImplementedException("pending"); }
        public static string lookupFieldFromId(string p_table, string p_idField, string p_idType, int p_id, string p_field) { throw new NotImplementedException("pending"); }
        public static string makeTooltipText(string p_kind, string p_title, string p_name, string p_address, string p_description, string p_s6, string p_s7, double p_elevation, string p_position) { throw new NotImplementedException("pending"); }
        public static void moveFavPosition(int p_id, PointLatLng p_position) { throw new NotImplementedException("pending"); }
    }

    public static class mapObjectsManage
    {
        public static string MapObjectsDbFile;
        public static SQLiteConnection cnMapObjects;
        public static SQLiteConnection cnSettings;
        public static void dbCreate(string p_dbFile) { throw new NotImplementedException("pending"); }
        public static int addObject(MapObject p_object) { throw new NotImplementedException("pending"); }
        public static int editObject(MapObject p_object) { throw new NotImplementedException("pending"); }
        public static void deleteObject(int p_id) { throw new NotImplementedException("pending"); }
        public static MapObject GetMapObject(int p_id, bool p_flag) { throw new NotImplementedException("pending"); }
        public static void LoadMapObjects() { throw new NotImplementedException("pending"); }
        public static void LoadMapObjects(bool p_flag) { throw new NotImplementedException("pending"); }
        public static bool MapObjectHasChanged(MapObject p_current, MapObject p_unchanged) { throw new NotImplementedException("pending"); }
        public static void MoveLabelPosition(int p_id, PointLatLng p_position) { throw new NotImplementedException("pending"); }
        public static void RefreshMapObject(bool p_flag, MapObject p_object, int p_index) { throw new NotImplementedException("pending"); }
        public static void vacuumDb() { throw new NotImplementedException("pending"); }
    }

    public static class InternetConnection
    {
        public static bool NetworkIsAvailable() { throw new NotImplementedException("pending"); }
        public static void OpenLink(string p_url) { throw new NotImplementedException("pending"); }
    }

    public static class Camera
    {
        public static PointLatLng Location;
        public static int Direction;
        public static int Tilt;
        public static int Zoom;
        public static Size PictureSize;
        public static void StoreView1() { throw new NotImplementedException("pending"); }
        public static void StoreView2() { throw new NotImplementedException("pending"); }
        public static void RecallView1() { throw new NotImplementedException("pending"); }
        public static void RecallView2() { throw new NotImplementedException("pending"); }
    }

    public static class HelpTools
    {
        public static void ShowHelpPdf() { throw new NotImplementedException("pending"); }
        public static void ShowHelpPdf(string p_pdfPath, string p_namedDestination) { throw new NotImplementedException("pending"); }
    }

    public static class altitude
    {
        public static string getAltitude(double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
    }

    public static class altitudeMapQuest
    {
        public static string getAltitude(double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
    }

    public static class screenshot
    {
        public static Bitmap CaptureImage(Point p_target, Point p_origin, Rectangle p_source, PointLatLng p_center) { throw new NotImplementedException("pending"); }
    }

    public static class SendEmail
    {
        public static void SendMessage(string p_to, string p_subject, string p_body) { throw new NotImplementedException("pending"); }
    }

    public static class ORSRouting
    {
        public static Task<List<PointLatLng>> GetORSRoute(List<PointLatLng> p_waypoints, string p_profile) { throw new NotImplementedException("pending"); }
    }

    public static class ORSIsoline
    {
        public static Task<List<PointLatLng>> GetORSIsoline(PointLatLng p_position, string p_mode, string p_value, string p_transport) { throw new NotImplementedException("pending"); }
    }

    public static class LocateIP
    {
        public static object getGeoInfo(string p_item) { throw new NotImplementedException("pending"); }
    }

    public static class GmapOverrides
    {
        public static void ZoomAndCenterRoutes(GMapControl p_map, string p_overlayId1, string p_overlayId2) { throw new NotImplementedException("pending"); }
    }
}

namespace velmelix.testForms
{
    public class RoSwitch : CheckBox
    {
        public enum Styles { SwitchHorizontal }
        public RoSwitch() { throw new NotImplementedException("pending"); }
        public Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public RoSwitch TemplateSwitch { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color IrisColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int IrisWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color KeyholeBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int KeyholeBorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color KeyholeColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int KeyholeGap { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color LampColorOffCenter { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color LampColorOffOutside { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color LampColorOnCenter { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color LampColorOnOutside { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color MouseOverBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double SlideRatio { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color SwitchBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int SwitchBorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }
}

namespace ValteLor
{
    public static class general
    {
        public static string addExtensionToFileName(string p_fileName, string p_extension) { throw new NotImplementedException("pending"); }
        public static bool associateFileExtension(string p_extension, string p_progId, string p_description, string p_icon, string p_application, bool p_flag) { throw new NotImplementedException("pending"); }
        public static bool ClickedInPlace(Point p_up, Point p_down, int p_tolerance) { throw new NotImplementedException("pending"); }
        public static string cvQuotesCsharpToSqlite(string p_text) { throw new NotImplementedException("pending"); }
        public static long fileSize(string p_file) { throw new NotImplementedException("pending"); }
        public static bool FolderExists(string p_folder, bool p_create, bool p_flag) { throw new NotImplementedException("pending"); }
        public static string formattedTime(int p_time) { throw new NotImplementedException("pending"); }
        public static Image getImageFromResourceManager(string p_resourceName) { throw new NotImplementedException("pending"); }
        public static string InitialCap(string p_text) { throw new NotImplementedException("pending"); }
        public static int keepOnScreen(int p_coordinate) { throw new NotImplementedException("pending"); }
        public static Color makeColorFromHTML(string p_html, Color p_default) { throw new NotImplementedException("pending"); }
        public static double MakeDoubleFromWebString(string p_text) { throw new NotImplementedException("pending"); }
        public static string makeHtmlFromColor(Color p_color, bool p_withAlpha) { throw new NotImplementedException("pending"); }
        public static Pen MakePen(Color p_color, int p_width, DashStyle p_dashStyle, DashCap p_dashCap) { throw new NotImplementedException("pending"); }
        public static string MakeWebStringFromDouble(double p_value) { throw new NotImplementedException("pending"); }
        public static double MilesToKm(double p_miles) { throw new NotImplementedException("pending"); }
        public static string nonExistentFilename(string p_fileName) { throw new NotImplementedException("pending"); }
        public static string PointLatLonString(PointLatLng p_position, string p_separator) { throw new NotImplementedException("pending"); }
        public static void printPictureWithPreview(Image p_image, int p_orientation, int p_marginLeft, int p_marginRight, int p_marginTop, int p_marginBottom) { throw new NotImplementedException("pending"); }
        public static string PuntLonLatString(PointLatLng p_position) { throw new NotImplementedException("pending"); }
        public static string selectFilePath(string p_folder, string p_filter) { throw new NotImplementedException("pending"); }
        public static Cursor setCursor(string p_resourceName) { throw new NotImplementedException("pending"); }
        public static bool startJosmBatFile(string p_area) { throw new NotImplementedException("pending"); }
    }

    public static class infoBox
    {
        public static DialogResult Display(string p_text) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, int p_timeout) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, string p_button1, string p_button2) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, string p_button1, string p_button2, int p_defaultButton) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, string p_button1, string p_button2, string p_button3, int p_defaultButton) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, string p_button1, DialogResult p_result1, string p_button2, DialogResult p_result2) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, string p_button1, DialogResult p_result1, string p_button2, DialogResult p_result2, int p_defaultButton) { throw new NotImplementedException("pending"); }
        public static DialogResult Display(string p_text, string p_title, string p_button1, DialogResult p_result1, string p_button2, DialogResult p_result2, string p_button3, DialogResult p_result3, int p_defaultButton) { throw new NotImplementedException("pending"); }
    }

    public static class MakeGraphic
    {
        public static Bitmap circle(int p_diameter, Color p_color, int p_size, float p_borderWidth, Color p_borderColor) { throw new NotImplementedException("pending"); }
        public static Bitmap numberBitmap(string p_kind, int p_number) { throw new NotImplementedException("pending"); }
        public static Bitmap trackpoint(string p_kind) { throw new NotImplementedException("pending"); }
        public static Bitmap txtBitmap(string p_kind, string p_text) { throw new NotImplementedException("pending"); }
        public static Image UpDownArrowImage(Control p_control, bool p_up) { throw new NotImplementedException("pending"); }
    }

    public class RoColourPicker : Form
    {
        public Color NewFinalColor;
        public string NewHTMLColor;
        public RoColourPicker(Color p_color, bool p_flag, bool p_showTips) { throw new NotImplementedException("pending"); }
    }

    public class GeoMarker : GMapMarker
    {
        public GeoMarker(PointLatLng p_position, Bitmap p_bitmap, string p_kind) : base(p_position) { throw new NotImplementedException("pending"); }
        public int UniqueId { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class OsmMarker : GMapMarker
    {
        public class Feature { public string Id; }
        public OsmMarker(PointLatLng p_position) : base(p_position) { throw new NotImplementedException("pending"); }
        public Feature OsmFeature { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class GeoLine : GeoRoute
    {
        public GeoLine(List<PointLatLng> p_points, string p_name) : base(p_points, p_name) { throw new NotImplementedException("pending"); }
    }
}

namespace QuaneLio
{
    public class RoPanel : Panel
    {
        public enum Styles { RoundedCorners }
        public RoPanel() { throw new NotImplementedException("pending"); }
        public Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public DashStyle BorderPenStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int BorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int CornerRadius { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public GraphicsPath GraphPath { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool Titlebar { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color TitlebarBackgroundColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int TitlebarHeight { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color TitlebarLineColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public DashStyle TitlebarLineStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int TitlebarLineWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string TitlebarText { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class RoLabel : Label
    {
        public enum Styles { RoundedCorners }
        public RoLabel() { throw new NotImplementedException("pending"); }
        public Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public DashStyle BorderPenStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int BorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int CornerRadius { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public GraphicsPath GraphPath { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public StringAlignment TextAlignmentHozontal { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class RoZoom : Control
    {
        public event EventHandler ZoomChanged;
        public RoZoom() { throw new NotImplementedException("pending"); }
        public RoPanel.Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double ZoomValue { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double MinValue { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double MaxValue { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double BigZoomStep { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public double WidthHeightRatio { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public DashStyle BorderPenStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int BorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int CornerRadius { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public GraphicsPath GraphPath { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color MouseOverBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color SignForeColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color SignMinMaxForeColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool Titlebar { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color TitlebarBackgroundColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int TitlebarHeight { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color TitlebarLineColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public DashStyle TitlebarLineStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int TitlebarLineWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public string TitlebarText { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color ValueBackColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color ValueForeColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class RoMaskedPicture : Control
    {
        public enum Styles { Picture }
        public RoMaskedPicture() { throw new NotImplementedException("pending"); }
        public Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Bitmap MaskPicture { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color MouseOverBackColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int OpacityThreshold { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int PictureOpacity { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class RoToolTip
    {
        public bool Active;
        public string BodyText;
        public int BorderWidth;
        public Font TipFont;
        public Point TipOffset;
        public int TipTextPadding;
        public RoToolTip() { throw new NotImplementedException("pending"); }
        public void Show(string p_text, Control p_control, Point p_position, int p_duration) { throw new NotImplementedException("pending"); }
        public void Hide(Control p_control) { throw new NotImplementedException("pending"); }
    }

    public class RoTrackbar : Button
    {
        public enum Styles { Circles }
        public RoTrackbar() { throw new NotImplementedException("pending"); }
        public Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public RoTrackbar TemplateTrackbar { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int Value { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int MinValue { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int MaxValue { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int MouseWheelStep { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool BarBorder { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BarBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BarColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BarColorStart { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color BarColorEnd { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool GradientBarColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int EllipseProportion { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color HoverBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color SliderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool TickMarks { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color TickMarkColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int TickMarkInterval { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public bool WriteValueText { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }

    public class RoRadioButton : RadioButton
    {
        public enum Styles { Rectangle }
        public enum ButtonStyles { Circle }
        public RoRadioButton() { throw new NotImplementedException("pending"); }
        public Styles Style { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public ButtonStyles ButtonStyle { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public RoRadioButton TemplateButton { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color ButtonBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int ButtonBorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color ButtonOffBackColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color ButtonOnBackColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int ButtonSize { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int CornerRadius { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public Color MouseOverBorderColor { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
        public int MouseOverBorderWidth { get { throw new NotImplementedException("pending"); } set { throw new NotImplementedException("pending"); } }
    }
}

namespace fenteno
{
    public class inifile
    {
        public inifile(string p_file) { throw new NotImplementedException("pending"); }
        public string ReadValue(string p_section, string p_key, string p_default) { throw new NotImplementedException("pending"); }
        public void WriteValue(string p_section, string p_key, string p_value) { throw new NotImplementedException("pending"); }
        public void Flush() { throw new NotImplementedException("pending"); }
        public void Close() { throw new NotImplementedException("pending"); }
    }
}
