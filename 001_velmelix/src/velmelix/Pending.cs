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

	public class importMapObjects : Form
	{
		public importMapObjects(string p_file) { throw new NotImplementedException("pending"); }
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
    public static class altitude
    {
        public static string getAltitude(double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
    }

    public static class altitudeMapQuest
    {
        public static string getAltitude(double p_lat, double p_lng) { throw new NotImplementedException("pending"); }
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
}
