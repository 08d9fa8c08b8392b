/*
 * Handles the main map form's user events: map moves, double clicks, the right-click menu,
 * selection changes, route overlay visibility toggles, route reversal, the cross-map window,
 * launching JOSM and importing GPX or KML tracks. When the map moves, every visible route, marker
 * and track overlay is re-projected to local pixel coordinates and the control is repainted. The
 * context menu hides all its items, hit-tests the overlays with IsMouseOver, stores the objects it
 * finds in form fields for the menu handlers, and then shows only the items that suit what was hit
 * and the hybrid-routing state. The shortest-only and fastest-only modes share the saved "was
 * visible" flags, so turning either mode off restores the provider overlays as they were. Track
 * imports clear the undo and redo stacks before loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using System.Net.Cache;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Data.SQLite;
using System.Security.Policy;
using System.Xml.Linq;
using System.Runtime.Remoting.Messaging;
using System.Reflection.Emit;
using ValteLor;
using Point = System.Drawing.Point;

namespace velmelix {
	public partial class MainForm : Form {
		#region Apps events
		/// <summary>
		/// The point argument is not used. The position is read back from the control and cached in
		/// form fields together with the view area. The selection-in-view flag is recomputed so
		/// other code can use these values without asking the control.
		/// </summary>
		void GMapControl1OnPositionChanged(PointLatLng point) {
			txbLat.Text = MainMapControl.Position.Lat.ToString();
			txbLon.Text = MainMapControl.Position.Lng.ToString();
			MainMapPosition = MainMapControl.Position;
			MainMapViewArea = MainMapControl.ViewArea;
			MainMapSelectedAreaIsInView = isSelectionInView();

			// Only overlays that are visible and hold content are re-projected. Hidden overlays
			// are skipped, so their local pixel positions stay as they were.
			if (ovlRouteMapQuest.IsVisibile && ovlRouteMapQuest.Routes.Count > 0) {
				foreach (GeoRoute route in ovlRouteMapQuest.Routes)
					MainMapControl.UpdateRouteLocalPosition((GMapRoute)route);
			}
			if (ovlRouteMapQuestShortest.IsVisibile && ovlRouteMapQuestShortest.Routes.Count > 0) {
				foreach (GeoRoute route in ovlRouteMapQuestShortest.Routes)
					MainMapControl.UpdateRouteLocalPosition((GMapRoute)route);
			}
			if (ovlRouteGoogle.IsVisibile && ovlRouteGoogle.Routes.Count > 0) {
				foreach (GeoRoute route in ovlRouteGoogle.Routes) {
					MainMapControl.UpdateRouteLocalPosition((GMapRoute)route);
				}
			}
			if (ovlRouteORS.IsVisibile && ovlRouteORS.Routes.Count > 0) {
				foreach (GeoRoute route in ovlRouteORS.Routes) {
					MainMapControl.UpdateRouteLocalPosition((GMapRoute)route);
				}
			}
			if (ovlRouteMarkers.IsVisibile && ovlRouteMarkers.Markers.Count > 0) {
				foreach (WayPoint marker in ovlRouteMarkers.Markers)
					MainMapControl.UpdateMarkerLocalPosition(marker);
			}
			if (ovlMapMarkers.IsVisibile && ovlMapMarkers.Markers.Count > 0) {
				foreach (GeoMarker marker in ovlMapMarkers.Markers)
					MainMapControl.UpdateMarkerLocalPosition(marker);
			}
			if (ovlRouteGPXRoute.IsVisibile && ovlRouteGPXRoute.Routes.Count > 0) {
				foreach (GeoRoute route in ovlRouteGPXRoute.Routes)
					MainMapControl.UpdateRouteLocalPosition(route);
			}
			if (ovlTracks.IsVisibile && ovlTracks.Routes.Count > 0) {
				foreach (Track track in ovlTracks.Routes)
					MainMapControl.UpdateRouteLocalPosition(track);
			}
			// Passing true also invalidates child controls, so everything repaints after all
			// overlays have been updated.
			MainMapControl.Invalidate(true);
		}

		/// <summary>
		/// A double click removes the first map marker under the cursor. If there is none, it
		/// removes the first route marker under the cursor. Only when neither is hit does it zoom
		/// in.
		/// </summary>
		private void GMapControl1MouseDoubleClick(object sender, MouseEventArgs e) {
			foreach (GeoMarker marker in ovlMapMarkers.Markers) {
				if (marker.IsMouseOver) {
					// The method returns right after the Remove call, so the foreach never moves
					// on over the collection it just changed.
					ovlMapMarkers.Markers.Remove(marker);
					clickedMapMarker = null;
					return;
				}
			}
			foreach (WayPoint marker in ovlRouteMarkers.Markers) {
				if (marker.IsMouseOver) {
					ovlRouteMarkers.Markers.Remove(marker);
					clickedRouteMarker = null;
					return;
				}
			}
			// No marker was hit, so the clicked pixel is converted to latitude and longitude and
			// passed to magnifyMapTo, and the map is then refreshed.
			magnifyMapTo(MainMapControl.FromLocalToLatLng(e.X, e.Y), 0, true);
			MainMapControl.Refresh();

		}

		void showMapContextMenu(System.Drawing.Point p_clickpoint) {
			// Every item starts hidden, so the menu shows only the items that the checks below
			// turn back on.
			for (int x = 0; x < contextMenuStrip1.Items.Count; x++) {
				contextMenuStrip1.Items[x].Visible = false;
			}
			bool isFav = false,
				isWaypoint = false,
				isMarker = false,
				isSurface = false,
				isMouseOverMapObject = false,
				isMouseOverTrack = false,
				isMouseOverRoutePoint = false,
				isMouseOverTrackTrackpoint = false,
				isMouseOverGeoRoute = false;
			// These clicked-object fields are reset on each menu opening. The map marker, marker
			// surface and map object fields are not reset here, so they can still hold objects
			// from an earlier click.
			clickedRouteMarker = null;
			clickedFavouriteMarker = null;
			clickedTrackpointMarker = null;
			clickedTrack = null;
			clickedWaypointMarker = null;
			// Each loop records only the first object under the mouse in its overlay and then
			// breaks.
			foreach (GeoMarker marker in ovlMapMarkers.Markers) {
				if (marker.IsMouseOver) {
					clickedMapMarker = marker;
					isMarker = true;
					break;
				}
			}
			foreach (GeoSurface suf in ovlMapMarkers.Polygons) {
				if (suf.IsMouseOver) {
					clickedMapMarkerSurface = suf;
					isSurface = true;
					break;
				}
			}
			foreach (GeoMarker marker in ovlMapObjects.Markers) {
				if (marker.IsMouseOver) {
					clickedMapObjectMarker = marker;
					isMouseOverMapObject = true;
					break;
				}
			}
			foreach (GeoLine line in ovlMapObjects.Routes) {
				if (line.IsMouseOver) {
					clickedMapObjectLine = line;
					isMouseOverMapObject = true;
					break;
				}
			}
			foreach (GeoSurface suf in ovlMapObjects.Polygons) {
				if (suf.IsMouseOver) {
					clickedMapObjectSurface = suf;
					isMouseOverMapObject = true;
					break;
				}
			}
			foreach (WayPoint point in ovlWaypoints.Markers) {
				if (point.IsMouseOver) {
					clickedWaypointMarker = point;
					isWaypoint = true;
					break;
				}
			}
			foreach (Favourite point in ovlFavourites.Markers) {
				if (point.IsMouseOver) {
					clickedFavouriteMarker = point;
					isFav = true;
					break;
				}
			}
			foreach (TrackPoint marker in ovlPointsOverTracks.Markers) {
				if (marker.IsMouseOver) {
					clickedTrackpointMarker = marker;
					isMouseOverTrackTrackpoint = true;
					break;
				}
			}
			foreach (Track t in ovlTracks.Routes) {
				if (t.IsMouseOver) {
					// The hit track's Index is converted and kept as the working track index,
					// which the import handlers later use to pick the track to offer for saving.
					workTrackIndex = Convert.ToInt32(t.Index);
					clickedTrack = t;
					isMouseOverTrack = true;
					break;
				}
			}
			// The route overlays are checked in order: MapQuest fastest, MapQuest shortest, ORS,
			// then Google. The first hit wins. selectedRoute is a new GeoRoute built from that
			// route's points, tag and type, labelled with the provider name, and route.Tag must be
			// non-null because ToString is called on it.
			bool found = false;
			foreach (GeoRoute route in ovlRouteMapQuest.Routes) {
				if (route.IsMouseOver) {
					selectedRoute = new GeoRoute(route.Points, route.Tag.ToString(), route.RouteType, "Mapquest");
					isMouseOverGeoRoute = true;
					found = true;
					break;
				}
			}
			if (!found) {
				foreach (GeoRoute route in ovlRouteMapQuestShortest.Routes) {
					if (route.IsMouseOver) {
						selectedRoute = new GeoRoute(route.Points, route.Tag.ToString(), route.RouteType, "Mapquest");
						isMouseOverGeoRoute = true;
						found = true;
						break;
					}
				}
			}
			if (!found) {
				foreach (GeoRoute route in ovlRouteORS.Routes) {
					if (route.IsMouseOver) {
						selectedRoute = new GeoRoute(route.Points, route.Tag.ToString(), route.RouteType, "ORS");
						isMouseOverGeoRoute = true;
						found = true;
						break;
					}
				}
			}
			if (!found) {
				foreach (GeoRoute route in ovlRouteGoogle.Routes) {
					if (route.IsMouseOver) {
						selectedRoute = new GeoRoute(route.Points, route.Tag.ToString(), route.RouteType, "Google");
						isMouseOverGeoRoute = true;
						found = true;
						break;
					}
				}
			}
			// A hybridRoutingState of -1 or lower takes the normal branch. States 0 and 2 offer
			// the waypoint and automatic-segment items, and state 1 offers the manual routepoint
			// items. In this branch the menu opens exactly at the click point.
			if (hybridRoutingState > -1) {
				if (MouseIsOverManualHRSegment()) {
					contextMenuStrip1.Items["ConvertManualSegmentToAuto"].Visible = true;
				}
				if (hybridRoutingState == 0 || hybridRoutingState == 2) {
					if (clickedHrWaypoint != null) {
						contextMenuStrip1.Items["EditWpName"].Visible = true;
						contextMenuStrip1.Items["RemoveHybridRouteWaypoint"].Visible = true;
					}
					if (ClickedHRSegmentRoute != null && mouseIsOverAutomaticHRSegment()) {
						contextMenuStrip1.Items["insertHRWaypoint"].Visible = true;
						contextMenuStrip1.Items["RecalculateHrSegment"].Visible = true;
						contextMenuStrip1.Items["ConvertAutomaticSegmentToManual"].Visible = true;
					}
				}
				if (hybridRoutingState == 1 && clickedHrRoutepoint != null) {
					contextMenuStrip1.Items["InsertHrManualPoint"].Visible = true;
					contextMenuStrip1.Items["RemoveRoutepoint"].Visible = true;
				}
				contextMenuStrip1.Show(p_clickpoint);
			}
			else {
				// The general items (elevation, weather, info, isolines, local time) appear only
				// outside draw mode.
				if (!drawMode) {
					contextMenuStrip1.Items["elevation"].Visible = true;
					contextMenuStrip1.Items["weather"].Visible = true;
					contextMenuStrip1.Items["info"].Visible = true;
					contextMenuStrip1.Items["sep1"].Visible = true;
					contextMenuStrip1.Items["isolineMenuItem"].Visible = true;
					contextMenuStrip1.Items["ShowLocalTime"].Visible = true;
					if (hybridRoutingState < 0) {
						contextMenuStrip1.Items["toolStripMenuItemMapAnchor"].Visible = true;
						contextMenuStrip1.Items["ShowQrCodeMenuItem5"].Visible = true;
						contextMenuStrip1.Items["start"].Visible = true;
						contextMenuStrip1.Items["destination"].Visible = true;
						contextMenuStrip1.Items["GenerateEleProfileToolStripMenuItem5"].Visible = true;
						contextMenuStrip1.Items["streetview"].Visible = true;
						contextMenuStrip1.Items["editWaypoint"].Visible = true;
						if (isWaypoint) {
							contextMenuStrip1.Items["deleteWaypoint"].Visible = true;
						}
					}
				}
				if (isMouseOverMapObject && !drawMode) {
					contextMenuStrip1.Items["EditMapObjectContextMenuItem"].Visible = true;
				}
				// editfav is shown both for favourites and for empty map spots. The favourite-only
				// items (link, delete, pictures) need a favourite hit.
				if (!drawMode && !isMouseOverTrackTrackpoint && isFav) {
					contextMenuStrip1.Items["sep2"].Visible = true;
					contextMenuStrip1.Items["editfav"].Visible = true;
					contextMenuStrip1.Items["openLink"].Visible = true;
					contextMenuStrip1.Items["delfav"].Visible = true;
					contextMenuStrip1.Items["favpics"].Visible = true;
				}
				if (!drawMode && !isMouseOverTrackTrackpoint && !isFav) {
					contextMenuStrip1.Items["editfav"].Visible = true;
					contextMenuStrip1.Items["weather"].Visible = true;
					contextMenuStrip1.Items["addBookmarkToolStripMenuItem5"].Visible = true;
				}
				// A trackpoint hit and a track hit share sep3, remtrack and extendtrack. Setting
				// them visible twice is harmless, and a trackpoint hit adds the point and split
				// items.
				if (isMouseOverTrackTrackpoint) {
					contextMenuStrip1.Items["sep3"].Visible = true;
					contextMenuStrip1.Items["addtp"].Visible = true;
					contextMenuStrip1.Items["remtp"].Visible = true;
					contextMenuStrip1.Items["remtrack"].Visible = true;
					contextMenuStrip1.Items["remtrackafter"].Visible = true;
					contextMenuStrip1.Items["remtrackbefore"].Visible = true;
					contextMenuStrip1.Items["splittrack"].Visible = true;
					contextMenuStrip1.Items["extendtrack"].Visible = true;
				}
				if (isMouseOverTrack) {
					contextMenuStrip1.Items["sep3"].Visible = true;
					contextMenuStrip1.Items["remtrack"].Visible = true;
					contextMenuStrip1.Items["extendtrack"].Visible = true;
				}
				if (isMarker || isSurface) {
					contextMenuStrip1.Items["removeMapMarker"].Visible = true;
				}
				// Undo and redo appear only when their stacks hold entries.
				if (undoStack.Count > 0) {
					contextMenuStrip1.Items["undo"].Visible = true;
				}
				if (redoStack.Count > 0) {
					contextMenuStrip1.Items["redo"].Visible = true;
				}
				// In the normal branch the menu opens 15 pixels up and to the left of the click
				// point.
				contextMenuStrip1.Show(p_clickpoint.X - 15, p_clickpoint.Y - 15);
			}
		}

		/// <summary>
		/// The new selection is cached, its visibility is re-evaluated and, if auto zoom is on, the
		/// map zooms to it. The cross-map window, when one exists, is given the same selection.
		/// </summary>
		private void MainMapControl_OnSelectionChange(RectLatLng Selection, bool ZoomToFit) {
			MainMapSelectedArea = MainMapControl.SelectedArea;
			MainMapSelectedAreaIsInView = isSelectionInView();
			if (autoZoomToSelection) {
				zoomToSelection();
			}
			if (cross4 != null) {
				cross4.syncSelections(MainMapControl.SelectedArea);
			}
			refreshMapPosition();
		}

		/// <summary>
		/// Zooming out and back in forces a redraw. Thread.Sleep blocks the UI thread for 200 ms
		/// between the two steps.
		/// </summary>
		void BtnRefreshClick(object sender, EventArgs e) {
			MainMapControl.Zoom--;
			System.Threading.Thread.Sleep(200);
			MainMapControl.Zoom++;
		}

		void PxbRefreshClick(object sender, EventArgs e) {
			MainMapControl.ReloadMap();
			Toast.Show("Map refreshed", 1000);
		}

		/// <summary>
		/// Two route markers are required. Swapping the positions of A and B reverses the
		/// endpoints. The waypoints are reversed only if the user agrees, and only when there are
		/// at least two of them.
		/// </summary>
		void BtnReverseRouteClick(object sender, EventArgs e) {
			if (ovlRouteMarkers.Markers.Count < 2)
				return;

			PointLatLng tmpPoint = markRouteA.Position;
			markRouteA.Position = markRouteB.Position;
			markRouteB.Position = tmpPoint;
			if (WaypointList.Count > 1) {
				DialogResult reply = infoBox.Display("Do you want to reverse the waypoints order too?", "Reverse waypoints", "Yes", "No", 1);
				if (reply == DialogResult.Yes)
					reverseWaypointList();
			}
			// The route is recalculated only while btnShortestRoute is visible, and only for the
			// pedestrian, bicycle and car modes. Any other currentRoutingMode leaves the route
			// unchanged.
			if (btnShortestRoute.Visible) {
				switch (currentRoutingMode) {
					case "pedestrian":
						MakeRouteFoot();
						break;
					case "bicycle":
						MakeRouteBicycle();
						break;
					case "car":
						MakeRouteCar();
						break;
				}
			}
		}

		/// <summary>
		/// A new list is built from the last waypoint to the first, and each copy gets its new
		/// position as its index. For three waypoints, i=2 becomes index 0, i=1 becomes 1 and i=0
		/// becomes 2. The new list replaces WaypointList and the display is refreshed.
		/// </summary>
		void reverseWaypointList() {
			if (WaypointList.Count < 2)
				return;
			List<WayPoint> newWaypointList = new List<WayPoint>();
			int lastWayPointIndex = WaypointList.Count;
			for (int i = lastWayPointIndex - 1; i >= 0; i--) {
				WayPoint newWayPoint = waypointsListEdit.createNewWaypoint(WaypointList[i], lastWayPointIndex - i - 1);
				newWaypointList.Add(newWayPoint);
			}
			WaypointList = newWaypointList;
			refreshWaypoints();
		}

		/// <summary>
		/// With several markers the map zooms to fit the overlay by its id. With exactly one it
		/// just centres on that marker. With none it does nothing.
		/// </summary>
		void BtnZoomToMarkersClick(object sender, EventArgs e) {
			if (ovlMapMarkers.Markers.Count > 1)
				MainMapControl.ZoomAndCenterMarkers("ovlMarkers");
			else {
				if (ovlMapMarkers.Markers.Count == 1)
					MainMapControl.Position = ovlMapMarkers.Markers[0].Position;
			}
		}

		void BtnClearMarkers_Click(object sender, EventArgs e) {
			ovlMapMarkers.Markers.Clear();
			clickedRouteMarker = null;
			clickedWaypointMarker = null;
			MainMapControl.Refresh();
		}

		void LblQuickmap1_Click(object sender, EventArgs e) {
			setMapProviderThings(quickmap1);
		}

		void LblQuickmap2_Click(object sender, EventArgs e) {
			setMapProviderThings(quickmap2);
		}

		void LblQuickmap3_Click(object sender, EventArgs e) {
			setMapProviderThings(quickmap3);
		}

		void LblQuickmap4_Click(object sender, EventArgs e) {
			setMapProviderThings(quickmap4);
		}
		
		/// <summary>
		/// When both endpoint markers are present, the map fits the route overlays given by id.
		/// Otherwise it fits the waypoint overlay.
		/// </summary>
		void BtnWholeRouteClick(object sender, EventArgs e) {
			if (ovlRouteMarkers.Markers.Contains(markRouteA) && ovlRouteMarkers.Markers.Contains(markRouteB)) {
				GmapOverrides.ZoomAndCenterRoutes(MainMapControl, "ovlRouteGoogle", "ovlRoute");
			} else {
				MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
			}
		}

		/// <summary>
		/// Each MapQuest overlay is flipped on its own. If one is visible and the other hidden,
		/// they swap rather than both turning on or off.
		/// </summary>
		void lblMapQuest_Click(object sender, EventArgs e) {
			ovlRouteMapQuest.IsVisibile = !ovlRouteMapQuest.IsVisibile;
			ovlRouteMapQuestShortest.IsVisibile = !ovlRouteMapQuestShortest.IsVisibile;
			this.refreshMapPosition();
		}

		void lblGoogle_Click(object sender, EventArgs e) {
			ovlRouteGoogle.IsVisibile = !ovlRouteGoogle.IsVisibile;
			refreshMapPosition();
		}

		void lblORS_Click(object sender, EventArgs e) {
			ovlRouteORS.IsVisibile = !ovlRouteORS.IsVisibile;
			refreshMapPosition();
		}

		void LblDistanceMapquest_Click(object sender, EventArgs e) {
			ovlRouteMapQuest.IsVisibile = !ovlRouteMapQuest.IsVisibile;
			this.refreshMapPosition();
		}

		void LblDistanceMapquestShortest_Click(object sender, EventArgs e) {
			ovlRouteMapQuestShortest.IsVisibile = !ovlRouteMapQuestShortest.IsVisibile;
			this.refreshMapPosition();
		}

		void LblDistanceGoogleMaps_Click(object sender, EventArgs e) {
			ovlRouteGoogle.IsVisibile = !ovlRouteGoogle.IsVisibile;
			this.refreshMapPosition();
		}

		void LblDistanceORS_Click(object sender, EventArgs e) {
			ovlRouteORS.IsVisibile = !ovlRouteORS.IsVisibile;
			this.refreshMapPosition();
		}

		void PxbShortestRouteClick(object sender, EventArgs e) {
			toggleShowShortestRoute(true);
		}

		/// <summary>
		/// p_refresh is not read. Fastest-only is turned off first, so the visibility saved below
		/// is the restored provider state and not the hidden one. Turning shortest-only off
		/// restores the four provider overlays but does not hide ShortestRouteOverlay.
		/// </summary>
		void toggleShowShortestRoute(bool p_refresh) {
			if (FastestRouteOnly && !ShortestRouteOnly) {
				toggleShowFastestRoute(false);
			}
			ShortestRouteOnly = !ShortestRouteOnly;
			if (ShortestRouteOnly) {
				routeMapquestWasVisible = ovlRouteMapQuest.IsVisibile;
				routeMapquestShortestWasVisible = ovlRouteMapQuestShortest.IsVisibile;
				routeGoogleWasVisible = ovlRouteGoogle.IsVisibile;
				routeORSWasVisible = ovlRouteORS.IsVisibile;
				ovlRouteMapQuest.IsVisibile = false;
				ovlRouteMapQuestShortest.IsVisibile = false;
				ovlRouteGoogle.IsVisibile = false;
				ovlRouteORS.IsVisibile = false;
				ShortestRouteOverlay.IsVisibile = true;
				FastestRouteOnly = false;
			} else {
				ovlRouteMapQuest.IsVisibile = routeMapquestWasVisible;
				ovlRouteMapQuestShortest.IsVisibile = routeMapquestShortestWasVisible;
				ovlRouteGoogle.IsVisibile = routeGoogleWasVisible;
				ovlRouteORS.IsVisibile = routeORSWasVisible;
			}
		}

		void PxbFastestRouteClick(object sender, EventArgs e) {
			toggleShowFastestRoute(true);
		}

		/// <summary>
		/// This mirrors toggleShowShortestRoute. After the first call, ShortestRouteOnly is false
		/// whenever it was on with fastest-only off, so the second check fires only if both flags
		/// were set at once.
		/// </summary>
		void toggleShowFastestRoute(bool p_refresh) {
			if (ShortestRouteOnly && !FastestRouteOnly) {
				toggleShowShortestRoute(false);
			}
			FastestRouteOnly = !FastestRouteOnly;
			if (ShortestRouteOnly) {
				PxbShortestRouteClick(null, null);
			}
			if (FastestRouteOnly) {
				routeMapquestWasVisible = ovlRouteMapQuest.IsVisibile;
				routeMapquestShortestWasVisible = ovlRouteMapQuestShortest.IsVisibile;
				routeGoogleWasVisible = ovlRouteGoogle.IsVisibile;
				routeORSWasVisible = ovlRouteORS.IsVisibile;
				ovlRouteMapQuest.IsVisibile = false;
				ovlRouteMapQuestShortest.IsVisibile = false;
				ovlRouteGoogle.IsVisibile = false;
				ovlRouteORS.IsVisibile = false;
				FastestRouteOverlay.IsVisibile = true;
				ShortestRouteOnly = false;
			} else {
				ovlRouteMapQuest.IsVisibile = routeMapquestWasVisible;
				ovlRouteMapQuestShortest.IsVisibile = routeMapquestShortestWasVisible;
				ovlRouteGoogle.IsVisibile = routeGoogleWasVisible;
				ovlRouteORS.IsVisibile = routeORSWasVisible;
			}
		}

		/// <summary>
		/// Unlike the provider labels, this handler and the next do not call refreshMapPosition.
		/// </summary>
		void LblDistanceGPXRouteClick(object sender, EventArgs e) {
			ovlRouteGPXRoute.IsVisibile = !ovlRouteGPXRoute.IsVisibile;
		}

		/// <summary>
		/// All three overlays are flipped separately, so they stay in step only if they start with
		/// the same visibility.
		/// </summary>
		void LblDistanceGPXTrackClick(object sender, EventArgs e) {
			ovlTracks.IsVisibile = !ovlTracks.IsVisibile;
			ovlRouteAccent.IsVisibile = !ovlRouteAccent.IsVisibile;
			ovlPointsOverTracks.IsVisibile = !ovlPointsOverTracks.IsVisibile;
		}

		void LblInfo_Click(object sender, EventArgs e) {
			lblInfo.Visible = false;
		}

		void TmrInfo_Tick(object sender, EventArgs e) {
			// The timer stops itself, so the info label is hidden once per start.
			tmrInfo.Stop();
			lblInfo.Visible = false;
		}

		void SaveMapToolStripMenuItem_Click(object sender, EventArgs e) {
			writeMap();
		}

		/// <summary>
		/// Settings are saved before Close so that they are written while the form is still open.
		/// </summary>
		void ExitToolStripMenuItem_Click(object sender, EventArgs e) {
			saveSettings();
			Close();
		}

		void BtnExit_Click(object sender, EventArgs e) {
			saveSettings();
			Close();
		}

		/// <summary>
		/// The button toggles the cross-map window. Closing it fires resetCrossmapzz. Opening it
		/// first saves the main window's location and size, then passes the current position, zoom,
		/// selection and provider list to the new window.
		/// </summary>
		void BtnCrossMaps_Click(object sender, EventArgs e) {
			if (crossmapzzRunning) {
				cross4.Close();
				crossmapzzRunning = false;
			} else {
				mainWindowX = this.Location.X;
				mainWindowY = this.Location.Y;
				mainWindowH = this.Height;
				mainWindowW = this.Width;
				this.currentPosition = MainMapControl.Position;
				cross4 = new CrossMainForm(currentPosition, MainMapControl.Zoom, MainMapControl.SelectedArea, jmMapProviderList, showTips);
				// The provider list is also stored in a static field of CrossMainForm, so code
				// that reads it there sees the same list instance.
				CrossMainForm.jmMapProviderListCrossmapzz = jmMapProviderList;
				cross4.FormClosed += new FormClosedEventHandler(resetCrossmapzz);
				cross4.mainMapZoom = this.MainMapControl.Zoom;
				cross4.Show();
				crossmapzzRunning = true;
			}
		}

		/// <summary>
		/// Puts back the location and size that were saved when the cross-map window was opened,
		/// and clears the running flag so the button opens a new window next time.
		/// </summary>
		public void resetCrossmapzz(object sender, FormClosedEventArgs e) {
			crossmapzzRunning = false;
			this.Location = new System.Drawing.Point(mainWindowX, mainWindowY);
			this.Height = mainWindowH;
			this.Width = mainWindowW;

		}



		/// <summary>
		/// The pixel selection is recalculated before the area is checked. Without a selection or a
		/// JOSM folder, the method stops with a message.
		/// </summary>
		void editWithJosm() {
			calculateSelectionPix();
			if (MainMapControl.SelectedArea.IsEmpty) {
				infoBox.Display("Select an area of the map, please", "Cannot edit OSM map");
				return;
			}
			if (josmInstallFolder == string.Empty) {
				infoBox.Display("Please indicate the folder where JOSM is installed:\nmenu File -> Preferences -> General", "No JOSM installation folder indicated");
				return;
			}
			try {
				string localeDecimalSeparator = ".";
				// Each edge is rounded to five decimals, and any comma is replaced with a dot to
				// handle comma-decimal locales. For example, Bottom 48.0, Left 10.123456, Top 48.2
				// and Right 10.5 give "48,10.12346,48.2,10.5".
				string left = Math.Round(MainMapControl.SelectedArea.Left, 5).ToString().Replace(",", localeDecimalSeparator);
				string right = Math.Round(MainMapControl.SelectedArea.Right, 5).ToString().Replace(",", localeDecimalSeparator);
				string top = Math.Round(MainMapControl.SelectedArea.Top, 5).ToString().Replace(",", localeDecimalSeparator);
				string bottom = Math.Round(MainMapControl.SelectedArea.Bottom, 5).ToString().Replace(",", localeDecimalSeparator);
				string josmSelectedArea = bottom + "," + left + "," + top + "," + right;
				this.showWait("Starting JOSM, please wait...", 5000);
				if (!general.startJosmBatFile(josmSelectedArea)) {
					infoBox.Display("Cannot start JOSM");
				}
			} catch (Exception e) {
				// Any failure while formatting or starting is shown with its message and stack
				// trace, not rethrown.
				infoBox.Display("Error: " + e.Message + e.StackTrace, "Cannot edit map");
			}
		}

		/// <summary>
		/// Cancel aborts the import and Yes keeps the current tracks. No offers to export the
		/// working track if it has more than one point and the confirm setting is on, then clears
		/// all tracks.
		/// </summary>
		void ImportGPXTrackToolStripMenuItemClick(object sender, EventArgs e) {
			if (drawMode) {
				stopDrawMode();
			}
			if (TrackList != null && TrackList.Count > 0 && ovlTracks.Routes.Count > 0) {
				DialogResult reply = infoBox.Display("Do you want to keep the current track(s) on the map?", "Keep tracks", "Yes", "No", 1);
				if (reply == System.Windows.Forms.DialogResult.Cancel) {
					return;
				}
				if (reply == DialogResult.No) {
					if (workTrackIndex >= 0 && TrackList[workTrackIndex] != null && TrackList[workTrackIndex].TrackPoints.Count > 1 && confirmCloseIfUnsavedData) {
						DialogResult result2 = infoBox.Display("Do you want to save the current track(s)?", "Unsaved data", "Yes", "No", 1);
						if (result2 == DialogResult.Yes) {
							exportTracks ex = new exportTracks();
							ex.ShowDialog();
						}
					}
					BtnClearTracksClick(null, null);
				}
			}
			// Undo and redo history is cleared before loading so no step can refer to the tracks
			// from before the import.
			undoStack.Clear();
			redoStack.Clear();
			openGpxTrack(string.Empty);
			if (drawLock) {
				BtnTrackLockClick(null, null);
			}
			// The last index in TrackList is passed as the track to paint after the import.
			PaintAllTracks(false, TrackList.Count - 1);
			BtnAllTracksClick(null, null);
			updatePropertiesPanel();
		}

		/// <summary>
		/// This follows the same keep, save and clear flow as the GPX import. It then zooms to the
		/// hybrid automatic markers when there are any, and it does not call PaintAllTracks.
		/// </summary>
		void ImportKMLTrackToolStripMenuItemClick(object sender, EventArgs e) {
			if (drawMode) {
				stopDrawMode();
			}
			if (TrackList != null && TrackList.Count > 0 && ovlTracks.Routes.Count > 0) {
				DialogResult reply = infoBox.Display("Do you want to keep the current track(s) on the map?", "Keep tracks", "Yes", "No", 1);
				if (reply == System.Windows.Forms.DialogResult.Cancel) {
					return;
				}
				if (reply == DialogResult.No) {
					if (workTrackIndex >= 0 && TrackList[workTrackIndex] != null && TrackList[workTrackIndex].TrackPoints.Count > 1 && confirmCloseIfUnsavedData) {
						DialogResult result2 = infoBox.Display("Do you want to save the current track(s)?", "Unsaved data", "Yes", "No", 1);
						if (result2 == DialogResult.Yes) {
							exportTracks ex = new exportTracks();
							ex.ShowDialog();
						}
					}
					BtnClearTracksClick(null, null);
				}
			}
			undoStack.Clear();
			redoStack.Clear();
			openKmlTrack(string.Empty);
			if (drawLock) {
				BtnTrackLockClick(null, null);
			}
			if (ovlHybridRoutesAutomatic.Markers.Count > 0) {
				MainMapControl.ZoomAndCenterMarkers("hybridRoutesAutomatic");
			}
			BtnAllTracksClick(null, null);
			updatePropertiesPanel();
		}

		void btnMapProviderNameClick(object sender, EventArgs e) {
		}
		#endregion
	}

}
