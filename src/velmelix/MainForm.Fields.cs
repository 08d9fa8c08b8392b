/*
 * This part of MainForm holds the shared static settings and window state that the other parts
 * read and write, two user32 icon imports, and two routing helpers. makeGoogleRoute queries the
 * Google directions XML service and fills both the point list and GoogleTravelTimeDefault from one
 * buffered response. showORSRoute wraps the already fetched ORS points in a GeoRoute and labels
 * it. When that route beats the shortest distance or fastest time so far, showORSRoute moves the
 * matching button beside the ORS label and records the ORS overlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using GMap.NET;
using GMap.NET.WindowsForms;
using QuaneLio;
using ValteLor;

namespace velmelix
{
	public partial class MainForm
	{
		public static bool autoZoomToRoute;
		public static bool autoZoomToSelection;
		public static Color defaultMarkerColor;
		public static Color defaultMarkerColor2;
		public static hybridRouting HrRouting;
		public static bool KeepMapOnTop;
		public static string KeyMapQuestRouting;
		public static string KeyORSRouting;
		public static int mainformHeight;
		public static int mainformLeft;
		public static int mainformTop;
		public static int mainformWidth;
		/// <summary>
		/// Route points A and B. ElevationProfiler counts them as set only while ovlRouteMarkers
		/// holds them, so a non-null marker can still be off the map.
		/// </summary>
		public static WayPoint markRouteA;
		public static WayPoint markRouteB;
		public static MainForm self;
		public static bool showEarthButton;
		public static bool showTips;
		public static bool startMaximized;
		public static bool StreetviewShowGrid;
		public static int streetviewWindowHeight;
		public static int streetviewWindowLeft;
		public static int streetviewWindowTop;
		public static int streetviewWindowWidth;
		public static bool useRoutingGoogleBic;
		public static bool useRoutingGoogleCar;
		public static bool useRoutingGooglePed;
		public static bool useRoutingMapQuestBic;
		public static bool useRoutingMapQuestCar;
		public static bool useRoutingMapQuestCarShortest;
		public static bool useRoutingMapQuestPed;
		public static bool useRoutingORSBic;
		public static bool useRoutingORSCar;
		public static bool useRoutingORSPed;
		public static List<WayPoint> waypointList;
		public static bool zoomToMouse;

		public int aantPunten;
		public RoToolTip AnchorTip;
		public Image arrowDownWhite;
		public Image arrowUpWhite;
		public double bearingChange;
		public double bearingChangeCumulative;
		public double bearingNow;
		public double bearingPrevious;
		public Favourite clickedFavouriteMarker;
		public RoutePoint clickedHrRoutepoint;
		public RouteSegment ClickedHRSegmentRoute;
		public WayPoint clickedHrWaypoint;
		public GeoMarker clickedMapMarker;
		public GeoSurface clickedMapMarkerSurface;
		public GeoLine clickedMapObjectLine;
		public GeoMarker clickedMapObjectMarker;
		public GeoSurface clickedMapObjectSurface;
		public GeoLine clickedOsmGeoline;
		public GeoSurface clickedOsmGeoSurface;
		public OsmMarker clickedOsmMarker;
		public GeoSurface clickedOsmPolygon;
		public GeoLine clickedOsmRoute;
		public Favourite clickedPoiMarker;
		public WayPoint clickedRouteMarker;
		public Track clickedTrack;
		public TrackPoint clickedTrackpointMarker;
		public WayPoint clickedWaypointMarker;
		public int clickedX;
		public int clickedY;
		public Point clickPoint;
		public PointLatLng clickPosition;
		public CrossMainForm cross4;
		public PointLatLng currentposition;
		public GeoRoute currentRouteGoogle;
		public GeoRoute currentRouteMapquestFast;
		public GeoRoute currentRouteMapquestShort;
		public GeoRoute currentRouteORS;
		public double deltaX;
		public double deltaY;
		public double distanceFromPreviousPoint;
		public double distanceInHistory;
		public double distanceToNextPoint;
		public bool drawMode;
		public editMapObject em;
		public int exProviderIndex;
		public bool extendTrackFromTrackStart;
		public bool FastestRouteOnly;
		/// <summary>
		/// Overlay of the route with the least travel time so far. showORSRoute replaces it only
		/// with a smaller, non-zero time.
		/// </summary>
		public GMapOverlay FastestRouteOverlay;
		public GeoRoute GoogleBic;
		public GeoRoute GoogleCar;
		public GeoRoute GooglePed;
		/// <summary>
		/// makeGoogleRoute resets this to 0 at its start, so a failed request leaves 0 rather than
		/// an earlier route's time.
		/// </summary>
		public int GoogleTravelTimeDefault;
		public OsmIds ids;
		public bool ignoreSearchIndexChange;
		public XmlTextWriter kmlWriter;
		public Point localMouse;
		public int mainWindowH;
		public int mainWindowW;
		public int mainWindowX;
		public int mainWindowY;
		public bool mapIsMagnified;
		public GeoRoute MapqBic;
		public GeoRoute MapqFast;
		public GeoRoute MapqPed;
		public GeoRoute MapqSho;
		public int MapquestTravelTimeDefault;
		public int MapquestTravelTimeShortest;
		public double mapZoomOriginal;
		public GeoMarker markBlauw;
		public GeoMarker markGeel;
		public GeoMarker markGroen;
		public GeoMarker markRood;
		public bool mouseIsDown;
		public GeoRoute mRoute1;
		public bool mustClose;
		public DateTime now;
		public GeoRoute ORSCar;
		public GeoRoute ORSPed;
		public Overpass ovp;
		public OsmStreets ovs;
		public int prevPunt;
		public List<PointLatLng> punten;
		public int repeater;
		public string requestString;
		public bool routeGoogleWasVisible;
		public WayPoint routeHead;
		public bool routeMapquestShortestWasVisible;
		public bool routeMapquestWasVisible;
		public bool routeMarkerChangedPosition;
		public bool routeORSWasVisible;
		public Color routingBackColorActive;
		public Color routingBackColorInactive;
		public bool runCrossmapzz;
		public RectLatLng selectedPoly;
		public bool selectionExists;
		public int selHeightPix;
		public int selLeftPix;
		public int selTopPix;
		public int selWidthPix;
		public bool ShortestRouteOnly;
		/// <summary>
		/// Overlay of the route with the least distance so far. It is replaced only by a smaller,
		/// non-zero distance.
		/// </summary>
		public GMapOverlay ShortestRouteOverlay;
		public bool showFavTipAddress;
		public bool showFavTipCategory;
		public bool showFavTipDescription;
		public bool showFavTipElevation;
		public bool showFavTipLink;
		public bool showFavTipLocation;
		public bool showInfoLabels;
		public string[] StartupParameters;
		public bool StreetviewMode;
		public TrackEdit te;
		public int travelTimeInSeconds;
		public Font ttFont;
		public Size ttSize;

		/// <summary>
		/// GetIconInfo and CreateIconIndirect read and build icon handles through an IconInfo
		/// structure passed by reference.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

		[DllImport("user32.dll")]
		public static extern IntPtr CreateIconIndirect(ref IconInfo icon);

		/// <summary>
		/// Asks the Google directions service for a route; also sets GoogleTravelTimeDefault.
		/// </summary>
		public List<PointLatLng> makeGoogleRoute(string transportMode, string startLat, string startLon, string endLat, string endLon)
		{
			string apiKey = "YOUR_GOOGLE_API_KEY";
			List<PointLatLng> points = new List<PointLatLng>();
			GoogleTravelTimeDefault = 0;
			// The routing waypoints are stops between origin and destination, as in GetMapquestXML; not in hybrid routing.
			string waypointStops = "";
			// Each stop is written as lat,lng with general.MakeWebStringFromDouble, and the stops
			// are joined by a vertical bar. For example, two stops give
			// &waypoints=lat1,lng1|lat2,lng2.
			if (WaypointList.Count > 0 && hybridRoutingState < 0)
				waypointStops = "&waypoints=" + string.Join("|", WaypointList.ConvertAll(w => general.MakeWebStringFromDouble(w.Position.Lat) + "," + general.MakeWebStringFromDouble(w.Position.Lng)));
			try
			{
				WebRequest myReq = WebRequest.Create(InternetConnection.ServiceUrl("https://maps.googleapis.com/maps/api/directions/xml?origin=" + startLat + "," + startLon
					+ "&destination=" + endLat + "," + endLon + waypointStops + "&mode=" + transportMode + "&key=" + apiKey));
				// The response is copied into memory because it is parsed twice, once for the
				// points and once for the duration, and a network stream cannot be rewound.
				MemoryStream ms = new MemoryStream();
				using (WebResponse myRes = myReq.GetResponse())
				{
					myRes.GetResponseStream().CopyTo(ms);
				}
				ms.Position = 0;
				points = getGooglePointsList(ms);
				// Rewinding before each parse is required. Without it, the second parser would
				// start at the end of the stream and find nothing.
				ms.Position = 0;
				GoogleTravelTimeDefault = getGoogleTravelDuration(ms);
			}
			catch (Exception ex)
			{
				ValteLor.infoBox.Display("Google route cannot be calculated.\nAre you connected to the Internet?  " + ex.Message, "Error while calculating route");
			}
			// After a failure the method still returns. The list is empty if the request or the
			// point parsing failed. If only the duration parsing failed, the list holds the points
			// and the travel time stays 0.
			return points;
		}

		/// <summary>
		/// Draws the ORS route held in ORSPoints for the given profile.
		/// </summary>
		public void showORSRoute(string p_profile)
		{
			GeoRoute route;
			// Any profile other than the two named ones is drawn as a car route.
			switch (p_profile)
			{
				case "foot-walking":
					ORSPed = new GeoRoute(ORSPoints, "ORS route pedestrian", RouteTypes.ORSPed, "ORS");
					route = ORSPed;
					lblORS.Text = "ORS foot";
					break;
				case "cycling-regular":
					route = new GeoRoute(ORSPoints, "ORS route bicycle", RouteTypes.ORSBic, "ORS");
					lblORS.Text = "ORS bicycle";
					break;
				default:
					ORSCar = new GeoRoute(ORSPoints, "ORS route car", RouteTypes.ORSCar, "ORS");
					route = ORSCar;
					lblORS.Text = "ORS car";
					break;
			}
			route.Tag = route.Name;
			route.TravelTime = RouteDurationORS;
			lblDistanceORS.Text = DistanceAndTravelTimeLabelText(route.Distance, RouteDurationORS);
			// A zero distance or time counts as missing and never wins. For example, a distance of
			// 12.3 against a ShortestDistance of 15.0 makes ORS the shortest, and btnShortestRoute
			// moves to 4 pixels below the top of the ORS label.
			if (route.Distance != 0 && route.Distance < ShortestDistance)
			{
				ShortestDistance = route.Distance;
				btnShortestRoute.Top = lblDistanceORS.Top + 4;
				ShortestRouteOverlay = ovlRouteORS;
			}
			if (RouteDurationORS != 0 && RouteDurationORS < FastestTravelTime)
			{
				FastestTravelTime = RouteDurationORS;
				btnFastestRoute.Top = lblDistanceORS.Top + 4;
				FastestRouteOverlay = ovlRouteORS;
			}
			ovlRouteORS.Routes.Add(route);
			// The route is kept in currentRouteORS, and it is sent to the cross map only while
			// crossmapzzRunning is set.
			currentRouteORS = route;
			MainMapControl.UpdateRouteLocalPosition(route);
			if (crossmapzzRunning)
				cross4.syncRoute(route);
			lblORS.Visible = true;
			lblDistanceORS.Visible = true;
			showHideDistancePanel(true);
		}
	}
}
