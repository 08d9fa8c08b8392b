/*
 * Loads the main form's stored settings from an ini file and pushes them onto the window, the map
 * control, the panels and the routing buttons. readSettings reads each key with a default string
 * and converts it into form fields. It also places route and tip markers whose coordinates are
 * stored, fills the search box with six saved entries, and makes sure the three working folders
 * exist. applySettings works only from those fields. It validates the map provider indices, shows
 * or hides controls, attaches or detaches paint handlers, raises latestUpdate to the running
 * version number and reloads map objects. Because it reads no file itself, it applies whatever
 * values the fields last held.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using System.Diagnostics;
using ValteLor;

namespace velmelix {
	public partial class MainForm : Form {

		/// <summary>
		/// Every key goes through ReadValue with a default and then through Convert, all inside one
		/// try. A value that fails to parse, such as "abc" for windowWidth, throws and jumps to the
		/// error box. Fields assigned before that point keep their new values, while later keys,
		/// m.Close and the folder checks are skipped.
		/// </summary>
		private void readSettings() {
			fenteno.inifile m = new fenteno.inifile(Program.Velmelix_iniFile);
			try {
				// The default "000" parses to 0, so a missing key lets applySettings later replace
				// latestUpdate with the application's version number.
				latestUpdate = Convert.ToInt32(m.ReadValue("misc", "latestUpdate", "000"));
				string windowLeft = m.ReadValue("window", "windowLeft", "5");
				// Left and Top pass through general.keepOnScreen, but the width and height below
				// are applied as read, with no such adjustment.
				Left = general.keepOnScreen(Convert.ToInt32(windowLeft));
				string windowTop = m.ReadValue("window", "windowTop", "5");
				Top = general.keepOnScreen(Convert.ToInt32(windowTop));
				string windowWidth = m.ReadValue("window", "windowWidth", "800");
				Width = Convert.ToInt32(windowWidth);
				string windowHeight = m.ReadValue("window", "windowHeight", "800");
				Height = Convert.ToInt32(windowHeight);

				// These coordinates are used as the map centre only when the map section has no
				// lat or lon key.
				string defaultlat = "46.2027651890092";
				string defaultlon = "6.14599227905273";
				string lat = m.ReadValue("map", "lat", defaultlat);
				string lon = m.ReadValue("map", "lon", defaultlon);
				// Coordinates are parsed with general.MakeDoubleFromWebString, whereas the other
				// numeric keys here use Convert.
				PointLatLng mappos = new PointLatLng(general.MakeDoubleFromWebString(lat), general.MakeDoubleFromWebString(lon));
				MainMapControl.Position = mappos;

				string mapzoom = m.ReadValue("map", "zoom", "13");
				// Zoom is parsed as an integer, so a stored value such as "13.5" makes
				// Convert.ToInt32 throw and ends the whole read.
				MainMapControl.Zoom = Convert.ToInt32(mapzoom);
				// The ini keys differ from the field names: mapfolder feeds imagesFolder,
				// picturefolder feeds favouritesFolder and GPXfolder feeds tracksFolder. Code that
				// writes these settings must use the same keys.
				imagesFolder = m.ReadValue("misc", "mapfolder", Program.DocumentsFolder + @"\images");
				favouritesFolder = m.ReadValue("misc", "picturefolder", Program.DocumentsFolder + @"\favourites");
				tracksFolder = m.ReadValue("misc", "GPXfolder", Program.DocumentsFolder + @"\tracks");
				UseLastImagesFolder = Convert.ToBoolean(m.ReadValue("misc", "UseLastImagesFolder", "True"));
				UseLastFavouritesFolder = Convert.ToBoolean(m.ReadValue("misc", "UseLastFavouritesFolder", "True"));
				UseLastTracksFolder = Convert.ToBoolean(m.ReadValue("misc", "UseLastTracksFolder", "True"));
				pageOrientation = Convert.ToInt32(m.ReadValue("printing", "pageOrientation", "3"));
				// The orientation actually used starts equal to the stored one on each read.
				pageOrientationToUse = pageOrientation;
				marginLtxt = m.ReadValue("printing", "marginL", "10");
				marginRtxt = m.ReadValue("printing", "marginR", "10");
				marginTtxt = m.ReadValue("printing", "marginT", "10");
				marginBtxt = m.ReadValue("printing", "marginB", "10");
				// Each margin is kept twice: as the stored text and as the integer that
				// calculateIntMargin derives from that text.
				marginL = calculateIntMargin(marginLtxt);
				marginR = calculateIntMargin(marginRtxt);
				marginT = calculateIntMargin(marginTtxt);
				marginB = calculateIntMargin(marginBtxt);
				marginsSameSize = Convert.ToBoolean(m.ReadValue("printing", "marginsSameSize", "False"));

				// Provider indices are taken here as stored; applySettings later passes them
				// through getValidMapProviderIndex before they are used.
				MapProviderIndex = Convert.ToInt32(m.ReadValue("map", "mapProvider", "3"));
				MapMagnifierZoom = Convert.ToDouble(m.ReadValue("map", "magnifierZoom", "17"));
				quickmap1 = Convert.ToInt32(m.ReadValue("map", "quickMap1", "3"));
				quickmap2 = Convert.ToInt32(m.ReadValue("map", "quickMap2", "17"));
				quickmap3 = Convert.ToInt32(m.ReadValue("map", "quickMap3", "6"));
				quickmap4 = Convert.ToInt32(m.ReadValue("map", "quickMap4", "1"));
				startMaximized = Convert.ToBoolean(m.ReadValue("window", "startMaximized", "False"));
				showEarthButton = Convert.ToBoolean(m.ReadValue("misc", "showEarthButton", "False"));
				autoZoomToSelection = Convert.ToBoolean(m.ReadValue("map", "autoZoomToSelection", "False"));
				autoZoomToRoute = Convert.ToBoolean(m.ReadValue("map", "autoZoomToRoute", "False"));
				showTips = Convert.ToBoolean(m.ReadValue("misc", "showTips", "True"));
				ShowWaypointToolTips = Convert.ToBoolean(m.ReadValue("misc", "ShowWaypointToolTips", "True"));
				StreetviewStartOnTop = Convert.ToBoolean(m.ReadValue("streetview", "StreetviewStartOnTop", "True"));
				StreetviewMapFollowsCamera = Convert.ToBoolean(m.ReadValue("streetview", "StreetviewMapFollowsCamera", "False"));
				StreetviewShowAddress = Convert.ToBoolean(m.ReadValue("streetview", "StreetviewShowAddress", "False"));
				// Only a lower bound is enforced: a stored size of 0, 3 or a negative number falls
				// back to 32, but large values are kept as they are.
				markerSize = Convert.ToInt32(m.ReadValue("map", "markerSize", "32"));
				if(markerSize < 4) {
					markerSize = 32;
				}
				pictureSize = Convert.ToInt32(m.ReadValue("misc", "pictureSize", "200"));

				useRoutingMapQuestPed = Convert.ToBoolean(m.ReadValue("routing", "useRoutingMapQuestPed", "False"));
				useRoutingMapQuestBic = Convert.ToBoolean(m.ReadValue("routing", "useRoutingMapQuestBic", "False"));
				useRoutingMapQuestCar = Convert.ToBoolean(m.ReadValue("routing", "useRoutingMapQuestCar", "False"));
				useRoutingMapQuestCarShortest = Convert.ToBoolean(m.ReadValue("routing", "useRoutingMapQuestCarShortest", "False"));
				// The key defaults to an empty string when the routing section has none.
				KeyMapQuestRouting = m.ReadValue("routing", "keyMapQuestRouting", "");

				useRoutingGooglePed = Convert.ToBoolean(m.ReadValue("routing", "useRoutingGooglePed", "True"));
				useRoutingGoogleBic = Convert.ToBoolean(m.ReadValue("routing", "useRoutingGoogleBic", "True"));
				useRoutingGoogleCar = Convert.ToBoolean(m.ReadValue("routing", "useRoutingGoogleCar", "True"));

				useRoutingORSPed = Convert.ToBoolean(m.ReadValue("routing", "useRoutingORSPed", "True"));
				useRoutingORSBic = Convert.ToBoolean(m.ReadValue("routing", "useRoutingORSBic", "True"));
				useRoutingORSCar = Convert.ToBoolean(m.ReadValue("routing", "useRoutingORSCar", "False"));
				KeyORSRouting = m.ReadValue("routing", "keyORSRouting", "");

				zoomToMouse = Convert.ToBoolean(m.ReadValue("map", "zoomToMouse", "True"));
				LengthUnit = m.ReadValue("misc", "lengthUnit", "metric");

				//------------------- route markers
				string markA_Lat = m.ReadValue("markers", "markA_Lat", "");
				// A route marker is placed only when both its latitude and longitude are
				// non-empty. The Contains check keeps a second call from adding the same marker
				// object to the overlay twice. The position is set whether the marker was just
				// added or was already present.
				string markA_Lon = m.ReadValue("markers", "markA_Lon", "");
				if(markA_Lat != string.Empty && markA_Lon != string.Empty) {
					if(!ovlRouteMarkers.Markers.Contains(markRouteA)) {
						ovlRouteMarkers.Markers.Add(markRouteA);
					}
					markRouteA.Position = new PointLatLng(general.MakeDoubleFromWebString(markA_Lat), general.MakeDoubleFromWebString(markA_Lon));
				}
				string markB_Lat = m.ReadValue("markers", "markB_Lat", "");
				string markB_Lon = m.ReadValue("markers", "markB_Lon", "");
				if(markB_Lat != string.Empty && markB_Lon != string.Empty) {
					if(!ovlRouteMarkers.Markers.Contains(markRouteB)) {
						ovlRouteMarkers.Markers.Add(markRouteB);
					}
					markRouteB.Position = new PointLatLng(general.MakeDoubleFromWebString(markB_Lat), general.MakeDoubleFromWebString(markB_Lon));
				}

				//--------------- tip markers
				string markRed_Lat = m.ReadValue("markers", "markRed_Lat", "");
				// Tip markers follow the same pattern as the route markers, but they go into
				// ovlMapMarkers instead of ovlRouteMarkers.
				string markRed_Lon = m.ReadValue("markers", "markRed_Lon", "");
				if(markRed_Lat != string.Empty && markRed_Lon != string.Empty) {
					if(!ovlMapMarkers.Markers.Contains(markRood)) {
						ovlMapMarkers.Markers.Add(markRood);
					}
					markRood.Position = new PointLatLng(general.MakeDoubleFromWebString(markRed_Lat), general.MakeDoubleFromWebString(markRed_Lon));
				}
				string markYellow_Lat = m.ReadValue("markers", "markYellow_Lat", "");
				string markYellow_Lon = m.ReadValue("markers", "markYellow_Lon", "");
				if(markYellow_Lat != string.Empty && markYellow_Lon != string.Empty) {
					if(!ovlMapMarkers.Markers.Contains(markGeel)) {
						ovlMapMarkers.Markers.Add(markGeel);
					}
					markGeel.Position = new PointLatLng(general.MakeDoubleFromWebString(markYellow_Lat), general.MakeDoubleFromWebString(markYellow_Lon));
				}
				string markBlue_Lat = m.ReadValue("markers", "markBlue_Lat", "");
				string markBlue_Lon = m.ReadValue("markers", "markBlue_Lon", "");
				if(markBlue_Lat != string.Empty && markBlue_Lon != string.Empty) {
					if(!ovlMapMarkers.Markers.Contains(markBlauw)) {
						ovlMapMarkers.Markers.Add(markBlauw);
					}
					markBlauw.Position = new PointLatLng(general.MakeDoubleFromWebString(markBlue_Lat), general.MakeDoubleFromWebString(markBlue_Lon));
				}
				string markGreen_Lat = m.ReadValue("markers", "markGreen_Lat", "");
				string markGreen_Lon = m.ReadValue("markers", "markGreen_Lon", "");
				if(markGreen_Lat != string.Empty && markGreen_Lon != string.Empty) {
					if(!ovlMapMarkers.Markers.Contains(markGroen)) {
						ovlMapMarkers.Markers.Add(markGroen);
					}
					markGroen.Position = new PointLatLng(general.MakeDoubleFromWebString(markGreen_Lat), general.MakeDoubleFromWebString(markGreen_Lon));
				}

				// This is set to true on every read, whatever the file says; applySettings copies
				// it into ovlFavourites.IsVisibile.
				showFavourites = true;

				//---------------- search panel:

				pnlSearch.Visible = Convert.ToBoolean(m.ReadValue("misc", "showSearchPanel", "False"));
				// Panel visibility is restored from the file. applySettings may still hide
				// pnlRouting when every routing service flag is false.
				pnlRouting.Visible = Convert.ToBoolean(m.ReadValue("misc", "showRoutingPanel", "False"));
				pnlMarkers.Visible = Convert.ToBoolean(m.ReadValue("misc", "showMarkersPanel", "False"));
				pnlTracks.Visible = Convert.ToBoolean(m.ReadValue("misc", "showTracksPanel", "False"));
				pnlFavourites.Visible = Convert.ToBoolean(m.ReadValue("misc", "showFavouritesPanel", "False"));

				autoRetrieveElevation = Convert.ToBoolean(m.ReadValue("misc", "autoRetrieveElevation", "False"));
				ShowGradients = Convert.ToBoolean(m.ReadValue("misc", "ShowGradients", "False"));
				ShowTrackpoints = Convert.ToBoolean(m.ReadValue("misc", "ShowTrackpoints", "True"));
				confirmCloseIfUnsavedData = Convert.ToBoolean(m.ReadValue("misc", "confirmTrackClose", "True"));
				runCrossmapzz = Convert.ToBoolean(m.ReadValue("misc", "runCrossmapzz", "False"));

				// The Street View window position is kept on screen the same way as the main
				// window; its size is taken as stored.
				streetviewWindowLeft = general.keepOnScreen(Convert.ToInt32(m.ReadValue("streetview", "WindowLeft", "100")));
				streetviewWindowTop = general.keepOnScreen(Convert.ToInt32(m.ReadValue("streetview", "WindowTop", "100")));
				streetviewWindowWidth = Convert.ToInt32(m.ReadValue("streetview", "WindowWidth", "765"));
				streetviewWindowHeight = Convert.ToInt32(m.ReadValue("streetview", "WindowHeight", "436"));
				StreetviewShowGrid = Convert.ToBoolean(m.ReadValue("streetview", "StreetviewShowGrid", "True"));

				showFavTipCategory = Convert.ToBoolean(m.ReadValue("favourites", "showFavTipCategory", "True"));
				showFavTipAddress = Convert.ToBoolean(m.ReadValue("favourites", "showFavTipAddress", "True"));
				showFavTipDescription = Convert.ToBoolean(m.ReadValue("favourites", "showFavTipDescription", "True"));
				showFavTipElevation = Convert.ToBoolean(m.ReadValue("favourites", "showFavTipElevation", "True"));
				showFavTipLink = Convert.ToBoolean(m.ReadValue("favourites", "showFavTipLink", "True"));
				showFavTipLocation = Convert.ToBoolean(m.ReadValue("favourites", "showFavTipLocation", "True"));
				showInfoLabels = Convert.ToBoolean(m.ReadValue("favourites", "showInfoLabels", "True"));

				ShowScaleRuler = Convert.ToBoolean(m.ReadValue("map", "ShowScaleRuler", "False"));
				ShowHowToTips = Convert.ToBoolean(m.ReadValue("misc", "ShowHowToTips", "True"));

				ActivateWindowOnMouseHover = Convert.ToBoolean(m.ReadValue("misc", "ActivateWindowOnMouseHover", "True"));
				UseCompatibilityMode = Convert.ToBoolean(m.ReadValue("misc", "UseCompatibilityMode", "False"));

				KeepMapOnTop = Convert.ToBoolean(m.ReadValue("map", "KeepMapOnTop", "False"));

				// Six stored search texts are added in order, including empty ones, so each call
				// adds six items to cmbSearch.
				string searchterm = m.ReadValue("map", "searchText1", "");
				cmbSearch.Items.Add(searchterm);
				searchterm = m.ReadValue("map", "searchText2", "");
				cmbSearch.Items.Add(searchterm);
				searchterm = m.ReadValue("map", "searchText3", "");
				cmbSearch.Items.Add(searchterm);
				searchterm = m.ReadValue("map", "searchText4", "");
				cmbSearch.Items.Add(searchterm);
				searchterm = m.ReadValue("map", "searchText5", "");
				cmbSearch.Items.Add(searchterm);
				searchterm = m.ReadValue("map", "searchText6", "");
				cmbSearch.Items.Add(searchterm);
				josmInstallFolder = m.ReadValue("misc", "josmFolder", "");
				// Colours are stored as HTML strings such as "#0080C0" and passed to
				// general.makeColorFromHTML together with a Color value.
				defaultMarkerColor = general.makeColorFromHTML(m.ReadValue("map", "defaultMarkerColor", "#0080C0"), Color.SeaGreen);
				defaultMarkerColor2 = general.makeColorFromHTML(m.ReadValue("map", "defaultMarkerColor2", "#0080FF"), Color.Blue);
				DefaultTrackColor = general.makeColorFromHTML(m.ReadValue("map", "DefaultTrackColor", "#0000FF"), Color.Blue);

				ShowTagInfoBox = Convert.ToBoolean(m.ReadValue("misc", "ShowTagInfoBox", "True"));
				ShowTagInfoBoxAuto = Convert.ToBoolean(m.ReadValue("misc", "ShowTagInfoBoxAuto", "False"));
				ShowOsmCenterOnWays = Convert.ToBoolean(m.ReadValue("misc", "ShowOsmCenterOnWays", "False"));
				CheckForUpdate = Convert.ToBoolean(m.ReadValue("misc", "CheckForUpdate", "True"));
				PolylineStrokeWidth = Convert.ToInt32(m.ReadValue("map", "PolylineStrokeWidth", "3"));
				PolygonStrokeWidth = Convert.ToInt32(m.ReadValue("map", "PolygonStrokeWidth", "2"));
				PolygonFillTransparency = Convert.ToInt32(m.ReadValue("map", "PolygonFillTransparency", "64"));
				ShowObjectTips = Convert.ToBoolean(m.ReadValue("misc", "ShowObjectTips", "True"));
				ShowDegreesGrid = Convert.ToBoolean(m.ReadValue("map", "ShowDegreesGrid", "False"));

				string centermarkerstyle = m.ReadValue("map", "MapCenterMarkerType", "0");
				// Enum.Parse accepts either a member name or a number string. A name that is not a
				// member of MapCenterMarkerStyles throws and ends the read.
				MapCenterMarkerStyle = (MapCenterMarkerStyles)Enum.Parse(typeof(MapCenterMarkerStyles), centermarkerstyle);
				MapCenterMarkerSize = Convert.ToInt32(m.ReadValue("map", "MapCenterMarkerSize", "40"));
				MapCenterMarkerColor = general.makeColorFromHTML(m.ReadValue("map", "MapCenterMarkerColor", "#FF0000"), Color.Red);
				MapCenterMarkerLineWidth = Convert.ToInt32(m.ReadValue("map", "MapCenterMarkerLineWidth", "1"));

				// The ini file is closed before the folder checks run, and only when every key
				// above parsed without error.
				m.Close();
				m = null;
				//----------------
				general.FolderExists(imagesFolder, true, false);
				general.FolderExists(favouritesFolder, true, false);
				general.FolderExists(tracksFolder, true, false);
			} catch(Exception err) {
				// The message includes both the exception text and its stack trace.
				ValteLor.infoBox.Display("Error while reading settings: MF1210 " + err.Message + err.StackTrace);
			}
		}

		/// <summary>
		/// windowstate decides whether the stored maximized state is applied to the window; every
		/// other step runs on each call.
		/// </summary>
		private void applySettings(bool windowstate) {
			this.TopMost = KeepMapOnTop;
			// A folder that cannot be created produces a message, but the remaining steps still
			// run.
			if(!general.FolderExists(imagesFolder, true, true)) {
				ValteLor.infoBox.Display("The folder: " + imagesFolder + " cannot be created.");
			}
			if(!general.FolderExists(tracksFolder, true, true)) {
				ValteLor.infoBox.Display("The folder: " + tracksFolder + " cannot be created.");
			}
			if(!general.FolderExists(favouritesFolder, true, true)) {
				ValteLor.infoBox.Display("The folder: " + favouritesFolder + " cannot be created.");
			}
			if(windowstate) {
				if(startMaximized) {
					WindowState = FormWindowState.Maximized;
				} else {
					WindowState = FormWindowState.Normal;
				}
			}
			//--------------------------------------------------- change mapprovider and set some related vars
			MapProviderIndex = getValidMapProviderIndex(MapProviderIndex);
			// The main and the four quick-map provider indices are all validated before
			// setMapProviderThings and the button captions below use them.
			quickmap1 = getValidMapProviderIndex(quickmap1);
			quickmap2 = getValidMapProviderIndex(quickmap2);
			quickmap3 = getValidMapProviderIndex(quickmap3);
			quickmap4 = getValidMapProviderIndex(quickmap4);
			setMapProviderThings(MapProviderIndex);
			//-----------------------------------------------------
			btnGoogleEarth.Visible = showEarthButton;
			showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Visible = showEarthButton;

			// When all ten routing flags are false, the routing label and panel are hidden, which
			// overrides showRoutingPanel from the file. Otherwise each mode button is shown if any
			// service for that mode is enabled. For example, if only useRoutingORSBic is true, the
			// bicycle button is shown and the foot and car buttons are hidden.
			if(!useRoutingMapQuestPed && !useRoutingMapQuestBic && !useRoutingMapQuestCar && !useRoutingMapQuestCarShortest
				&& !useRoutingGooglePed && !useRoutingGoogleBic && !useRoutingGoogleCar
				&& !useRoutingORSPed && !useRoutingORSBic && !useRoutingORSCar) {
				lblRouting.Visible = false;
				pnlRouting.Visible = false;
			} else {
				if(!useRoutingMapQuestPed && !useRoutingGooglePed && !useRoutingORSPed) {
					btnRoutingFoot.Visible = false;
				} else {
					btnRoutingFoot.Visible = true;
				}
				if(!useRoutingMapQuestBic && !useRoutingGoogleBic && !useRoutingORSBic) {
					btnRoutingBicycle.Visible = false;
				} else {
					btnRoutingBicycle.Visible = true;
				}
				// The car button also counts the MapQuest shortest-route option, in addition to
				// the three services' car flags.
				if(!useRoutingMapQuestCar && !useRoutingMapQuestCarShortest && !useRoutingGoogleCar && !useRoutingORSCar && !useRoutingORSCar) {
					btnRoutingCar.Visible = false;
				} else {
					btnRoutingCar.Visible = true;
				}
			}
			btnQuickmap1.Text = getMapProvidername(quickmap1);
			btnQuickmap2.Text = getMapProvidername(quickmap2);
			btnQuickmap3.Text = getMapProvidername(quickmap3);
			btnQuickmap4.Text = getMapProvidername(quickmap4);
			// zoomToMouse chooses between the two GMap wheel modes, MousePositionAndCenter and
			// MousePositionWithoutCenter.
			if(zoomToMouse) {
				MainMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			} else {
				MainMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionWithoutCenter;
			}

			toolTip1.Active = showTips;
			// The tooltip delays are fixed values in milliseconds and are not read from the
			// settings.
			toolTip1.AutoPopDelay = 3000;
			toolTip1.InitialDelay = 200;
			toolTip1.ReshowDelay = 400;
			ovlFavourites.IsVisibile = showFavourites;
			setFavouritesVisibility(false);
			setPoiIconOffset();
			int appnummer;
			if(Program.AppVersion.ToString().Length > 6) {
				appnummer = Convert.ToInt32(Program.AppVersion.ToString().Substring(0, 7).Replace(".", ""));
			} else {
				appnummer = Convert.ToInt32(Program.AppVersion.ToString().Substring(0, 5).Replace(".", ""));
			}
			// latestUpdate never stays below the running version's number, so a missing or older
			// stored value is raised to it.
			if(latestUpdate < appnummer) {
				latestUpdate = appnummer;
			}

			// The current marker colours are reset to the defaults on each apply.
			CurrentMarkerColor1 = MainForm.defaultMarkerColor;
			CurrentMarkerColor2 = MainForm.defaultMarkerColor2;

			showInfoTextOverWaypoint.Checked = MainForm.ShowWaypointToolTips;
			// MainMapZoom is synced with the zoom that readSettings set on the map control.
			MainMapZoom = MainMapControl.Zoom;
			mapObjectsManage.LoadMapObjects(false);
			if(MainForm.ShowDegreesGrid) {
				// Removing a handler that is not attached has no effect, so the grid and the ruler
				// can each be switched off on any call.
				MainMapControl.Paint += DegreesGrid_Paint;
			} else {
				MainMapControl.Paint -= DegreesGrid_Paint;
			}
			if(MainForm.ShowScaleRuler) {
				MainMapControl.Paint += MapScaleRuler_Paint;
			} else {
				MainMapControl.Paint -= MapScaleRuler_Paint;
			}
			// The centre marker settings read from the ini file are copied onto the map control.
			MainMapControl.MapCenterMarkerStyle = MainForm.MapCenterMarkerStyle;
			MainMapControl.MapCenterMarkerSize = MainForm.MapCenterMarkerSize;
			MainMapControl.MapCenterMarkerLineWidth = MainForm.MapCenterMarkerLineWidth;
			MainMapControl.MapCenterMarkerColor = MainForm.MapCenterMarkerColor;
			// The crossmapzz centre marker is redefined only when crossmapzzRunning is set.
			if(MainForm.crossmapzzRunning) {
				cross4.DefineMapCenterMarker();
			}
		}

	}
}
