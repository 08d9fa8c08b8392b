/*
 * Handles the mouse on the main map. The mouseIsOver... methods hit-test one overlay each, store
 * the element under the cursor in a shared clicked... field and, for draggable items, save its
 * starting point in oldPosition. GMapControl1MouseMove reads those fields while the left button is
 * held and moves the stored element with the cursor. GMapControl1MouseUp compares the element's
 * final position with oldPosition to decide whether a drag really happened, then commits it
 * (re-routing, moving a trackpoint, saving to the database) or runs the plain click action. It
 * then resets the fields it used, and clearClickedControlsStatus resets them all at once.
 */
using ValteLor;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using System.Xml.Linq;
using System.CodeDom;


namespace velmelix {
	public partial class MainForm : Form {

		/// <summary>
		/// determines if a certain route segment is clicked and makes it the Active Route
		/// </summary>
		private bool mouseIsOverAutomaticHRSegment() {
			// The loop has no break, so if several automatic segments are under the cursor,
			// ClickedHRSegmentRoute ends up holding the last one in overlay order. An empty
			// overlay returns false and leaves the field unchanged.
			bool returnCondition = false;

			if (ovlHybridRoutesAutomatic.Routes.Count > 0) {
				foreach (RouteSegment route in ovlHybridRoutesAutomatic.Routes) {
					if (route.IsMouseOver && route.RouteType == RouteTypes.HRautomaticSegment) {
						returnCondition = true;
						ClickedHRSegmentRoute = route;
					}
				}
				return returnCondition;
			}

			return returnCondition;
		}

		/// <summary>
		/// Searches the routes of ovlHybridRoutesAutomatic for a segment of type HRmanualSegment
		/// and stops at the first hit. ClickedHRSegmentRoute is only written when a match is found.
		/// </summary>
		private bool MouseIsOverManualHRSegment() {
			bool returnCondition = false;

			foreach (RouteSegment route in ovlHybridRoutesAutomatic.Routes) {
				if (route.IsMouseOver && route.RouteType == RouteTypes.HRmanualSegment) {
					returnCondition = true;
					ClickedHRSegmentRoute = route;
					break;
				}
			}
			return returnCondition;
		}

		/// <summary>
		/// Records the trackpoint under the cursor and its position before any drag. Undo and redo
		/// history belongs to one working track, so picking a point on a different track clears
		/// both stacks before workTrackIndex is switched.
		/// </summary>
		private bool mouseIsOverTrackpointMarker() {
			if (ovlPointsOverTracks.Markers.Count > 0 ) {
				var returnCondition = false;
				foreach (TrackPoint m in ovlPointsOverTracks.Markers) {
					if (m.IsMouseOver) {
						clickedTrackpointMarker = m;
						oldPosition = m.Position;
						if (clickedTrackpointMarker.trackIndex != workTrackIndex) {
							undoStack.Clear();
							redoStack.Clear();
						}
						workTrackIndex = clickedTrackpointMarker.trackIndex;
						returnCondition = true;
						break;
					}
				}
				return returnCondition;
			}
			return false;
		}

		private bool mouseIsOverTrack() {
			// Only reacts when no modifier key is held, so a Ctrl- or Alt-click on a track line
			// never sets clickedTrack. When the track changes, the undo and redo stacks are
			// cleared, just as for trackpoints.
			if (ovlTracks.Routes.Count > 0 && ModifierKeys == Keys.None) {
				foreach (Track route in ovlTracks.Routes) {
					if (route.IsMouseOver) {
						clickedTrack = route;
						if (clickedTrack.Index != workTrackIndex) {
							undoStack.Clear();
							redoStack.Clear();
						}
						workTrackIndex = clickedTrack.Index;
						return true;
					}
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// The first marker under the cursor wins. oldPosition is saved so that MouseUp can tell a
		/// drag from a plain click.
		/// </summary>
		private bool mouseIsOverMapMarker() {
			if (ovlMapMarkers.Markers.Count > 0) {
				foreach (GeoMarker marker in ovlMapMarkers.Markers) {
					if (marker.IsMouseOver) {
						clickedMapMarker = marker;
						oldPosition = marker.Position;
						return true;
					}
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// For a surface, the drag anchor is its CenterPosition, which MouseMove later moves as a
		/// whole.
		/// </summary>
		private bool mouseIsOverMapMarkerSurface() {
			if (ovlMapMarkers.Polygons.Count > 0) {
				foreach (GeoSurface surface in ovlMapMarkers.Polygons) {
					if (surface.IsMouseOver) {
						clickedMapMarkerSurface = surface;
						oldPosition = surface.CenterPosition;
						return true;
					}
				}
				return false;
			}
			return false;
		}

		private bool mouseIsOverMapObjectMarker() {
			if (ovlMapObjects.Markers.Count > 0) {
				foreach (GeoMarker marker in ovlMapObjects.Markers) {
					if (marker.IsMouseOver) {
						clickedMapObjectMarker = marker;
						oldPosition = marker.Position;
						return true;
					}
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Lines are not dragged, so oldPosition is left untouched here.
		/// </summary>
		private bool mouseIsOverMapObjectLine() {
			if (ovlMapObjects.Routes.Count > 0) {
				foreach (GeoLine line in ovlMapObjects.Routes) {
					if (line.IsMouseOver) {
						clickedMapObjectLine = line;
						return true;
					}
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Like the line check, this only records the hit. No start position is saved.
		/// </summary>
		private bool mouseIsOverMapObjectSurface() {
			if (ovlMapObjects.Polygons.Count > 0) {
				foreach (GeoSurface surface in ovlMapObjects.Polygons) {
					if (surface.IsMouseOver) {
						clickedMapObjectSurface = surface;
						return true;
					}
				}
				return false;
			}
			return false;
		}

		private void GMapControl1MouseMove(object sender, MouseEventArgs e) {
			// Any movement cancels a pending long click. The cursor coordinates are rounded to 6
			// decimals, for example 52.12345678 becomes 52.123457.
			tmrLongClick.Stop();
			lblMouseLat.Text = Math.Round(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lat, 6).ToString();
			lblMouseLon.Text = Math.Round(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lng, 6).ToString();

			// The other map's cursor is only synced while no button is held. During a drag the map
			// may be moving under the cursor.
			if (crossmapzzRunning && !mouseIsDown) {
				cross4.syncCursors(MainMapControl.FromLocalToLatLng(e.X, e.Y));
			}
			// Everything below needs the left button held after a press on the map (mouseIsDown).
			// Each MouseMove event moves the chosen element by one step.
			if ((e.Button == MouseButtons.Left) && (mouseIsDown == true)) {
				if (drawMode) {
					// In draw mode, Ctrl+drag calls dropPoint on every move event, so one stroke
					// lays down a string of points. It is blocked when hybridRoutingState is 1 or
					// more.
					if ((ModifierKeys == Keys.Control) && (hybridRoutingState < 1)) {
						MainMapControl.DisableAltForSelection = false;
						autoZoomToSelection = false;
						var clickPos = new PointLatLng(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lat, MainMapControl.FromLocalToLatLng(e.X, e.Y).Lng);
						dropPoint(clickPos, false);
					}
					else if ((clickedTrackpointMarker != null) && (hybridRoutingState < 1)) {
						clickedTrackpointMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
					}
				}
				else {

					// POI markers are not draggable, so a drag that started on one ends here.
					if (clickedPoiMarker != null) {
						return;
					}

					// The else-if chain moves at most one element per event, in this order: route
					// marker, automatic HR waypoint, manual HR routepoint, waypoint, map marker,
					// map marker surface, trackpoint. The Overlay checks make sure the marker
					// still belongs to the overlay the later MouseUp code expects.
					if (ModifierKeys == Keys.None) {
						if (clickedRouteMarker != null && (clickedRouteMarker.Overlay == ovlRouteMarkers)) {
							clickedRouteMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y)); // set's also the Waypoints (hybrid routing)
							routeMarkerChangedPosition = true;
						}
						else if (clickedHrWaypoint != null && (clickedHrWaypoint.Overlay == ovlHybridRoutesAutomatic)) {
							clickedHrWaypoint.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y); // this is the middle point of a Route (not the route marker).

						}
						else if ((clickedHrRoutepoint != null) && (clickedHrRoutepoint.Overlay == ovlHybridRouteManual)) {
							clickedHrRoutepoint.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);

						}
						else if ((clickedWaypointMarker != null) && (clickedWaypointMarker.Overlay == ovlWaypoints)) {
							clickedWaypointMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y));
							routeMarkerChangedPosition = true;
						}
						else if (clickedMapMarker != null) {
							clickedMapMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y));
						}
						else if (clickedMapMarkerSurface != null) {
							clickedMapMarkerSurface.CenterPosition = (MainMapControl.FromLocalToLatLng(e.X, e.Y));
						}
						else if (clickedTrackpointMarker != null) {
							// A locked track point with status "e" asks before moving. Answering
							// No clears clickedTrackpointMarker, so later move events and MouseUp
							// leave it alone. Yes unlocks all tracks through the button handler,
							// and the drag goes on.
							if (drawLock && clickedTrackpointMarker.status == "e") {
								DialogResult response = ValteLor.infoBox.Display("Tracks are locked. Do you want to unlock all tracks, so they can be edited?", "Tracks are locked", "Yes", "No", 2);
								if (response == DialogResult.Yes) {
									BtnTrackLockClick(null, null);
								}
								else {
									clickedTrackpointMarker = null;
									return;

								}
								clickedTrackpointMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y));
							}
							else {
								clickedTrackpointMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y));
							}
						}
					}

					// A Ctrl-drag either lays manual hybrid-route points (state 1), one per move
					// event, or drags a map object or a favourite. A map object is chosen over a
					// favourite when both are set.
					if (ModifierKeys == Keys.Control) {
						if (hybridRoutingState == 1) {
							MainMapControl.DisableAltForSelection = false;
							autoZoomToSelection = false;
							var clickPos = new PointLatLng(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lat, MainMapControl.FromLocalToLatLng(e.X, e.Y).Lng);

							dropHRManualPoint(clickPos, false);
						}
						else 
						{
							if (clickedMapObjectMarker != null) {
								clickedMapObjectMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y)); //draggable
							}
							else if (clickedFavouriteMarker != null) {
								clickedFavouriteMarker.Position = (MainMapControl.FromLocalToLatLng(e.X, e.Y));
							}
						}
					}
				}
			}
		}

		private void GMapControl1MouseUp(object sender, MouseEventArgs e) {
			// The transient press state is reset first, because many branches below return early.
			// Map panning is turned back on and Alt-selection is turned off again.
			tmrLongClick.Stop();
			longClickedControlName = "";
			MainMapControl.CanDragMap = true;
			MainMapControl.DisableAltForSelection = true;
			repeater = 0;
			mouseIsDown = false;

			RefreshAnchorDirectionLine();  // haalt de lijn weg in afwezigheid van rode punt.

			// The release point is kept in clickedX/clickedY for addTrackpoint,
			// AddHRWaypointFromXY and magnifyMapTo further down.
			clickedX = e.X;
			clickedY = e.Y;

			clickPositionNew = e.Location;
			// A right click released where it was pressed clears an existing selection instead of
			// opening the context menu. This only applies outside hybrid routing (state below 1).
			if ((e.Location == clickPoint) && (e.Button == MouseButtons.Right) && (MainMapSelectedArea != RectLatLng.Empty) && (hybridRoutingState < 1)) {
				clearSelectedArea();
				return;
			}

			if (crossmapzzRunning) {
				cross4.syncMapPositions(MainMapControl.Position, MainMapControl.FromLocalToLatLng(e.X, e.Y), false);
			}

			if (e.Button == MouseButtons.Left) {
				var clientMPoint = new PointLatLng();
				if (ModifierKeys == Keys.None) {
					// In Street View mode, a plain left click moves the camera only if the map did
					// not pan, that is, if its centre still equals oldMaplocation. It always
					// returns here, so no other left-click handling runs.
					if (StreetviewMode) {

						clientMPoint = MainMapControl.Position;
						if (clientMPoint == oldMaplocation) // return desired when the mouse cursor hasn't really moved
                        { 
							Camera.PictureSize = lastUsedStreetView.ClientSize;
							Camera.Location = clickPosition;
							lastUsedStreetView.MapviewResizeEnd(null, null);
						}
						return;
					}

					// Dropping an automatic HR waypoint needs the network to recompute the route.
					// Without a connection the marker snaps back to oldPosition. If it did not
					// move, the method returns and clickedHrWaypoint stays set.
					if ((clickedHrWaypoint != null) && hybridRoutingState > -1 && (clickedHrWaypoint.Overlay == ovlHybridRoutesAutomatic)) {
						if ((oldPosition != PointLatLng.Empty) && (clickedHrWaypoint.Position != oldPosition)) {
							if (!InternetConnection.NetworkIsAvailable()) {
								clickedHrWaypoint.Position = oldPosition;
								showWait("No internet connection", 2000);
								return;
							}
							MoveHrWaypoint(clickedHrWaypoint, oldPosition, clickedHrWaypoint.Position);
							oldPosition = PointLatLng.Empty;
							clickedHrWaypoint = null;
						}
						return;

					}
					else if ((clickedHrRoutepoint != null) && (hybridRoutingState == 1) && (clickedHrRoutepoint.Overlay == ovlHybridRouteManual)) {
						if ((oldPosition != PointLatLng.Empty) && (clickedHrRoutepoint.Position != oldPosition)) {
							MoveHrRoutepoint(clickedHrRoutepoint, oldPosition, clickedHrRoutepoint.Position);
							oldPosition = PointLatLng.Empty;
							clickedHrRoutepoint = null;
						}
						return;

					}
					else if ((clickedRouteMarker != null) || (clickedWaypointMarker != null)) {
						if (routeMarkerChangedPosition || MapCenterUse > 0) {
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
							routeMarkerChangedPosition = false;
							clickedWaypointMarker = null;
							clickedRouteMarker = null;
							oldPosition = PointLatLng.Empty;

							return;
						}
					}

					// Releasing a trackpoint makes its track the active one. A real move is then
					// refused (the point snaps back to oldPosition), turned into an unlock prompt,
					// or handed to moveTrackpoint with autoRetrieveElevation. Either way the track
					// is accentuated and the fields are cleared.
					if (clickedTrackpointMarker != null) {
						workTrackIndex = clickedTrackpointMarker.trackIndex;
						updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
						if ((oldPosition != PointLatLng.Empty) && (clickedTrackpointMarker.Position != oldPosition)) {
							// The prompt only appears outside draw mode for points with status
							// "e". Answering Yes unlocks and repaints the track without calling
							// moveTrackpoint.
							if (drawLock && !drawMode && clickedTrackpointMarker.status == "e") {
								DialogResult response = ValteLor.infoBox.Display("Tracks are locked. Do you want to unlock all tracks, so they can be edited?", "Tracks are locked", "Yes", "No", 2);
								if (response == DialogResult.Yes) {
									BtnTrackLockClick(null, null);
									paintTrackWithTrackpoints(TrackList[workTrackIndex], true, false, true, true, true, true);
								}
								else {
									clickedTrackpointMarker.Position = oldPosition;
								}

							}
							else {

								if (clickedTrackpointMarker.trackIndex != workTrackIndex) {
									workTrackIndex = clickedTrackpointMarker.trackIndex;
									undoStack.Clear();
									redoStack.Clear();
								}
								updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
								if (drawLock) {
									infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
									clickedTrackpointMarker.Position = oldPosition;
								}
								else {
									moveTrackpoint(clickedTrackpointMarker, oldPosition, clickedTrackpointMarker.Position, autoRetrieveElevation);
								}
							}
						}
						accentuateTrack(workTrackIndex); // shows the accentuated Active Track
						clickedTrackpointMarker = null;
						oldPosition = PointLatLng.Empty;
						return;

					}
					else if (clickedTrack != null) {
						workTrackIndex = clickedTrack.Index; // used to identify a track in a Track list which is set to 0.
						updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
						clickedTrack = null;
						return;
					}
					else if (clickedOsmMarker != null) {
						var form = Application.OpenForms["Overpass"];
						if (form != null && ovp != null) {
							ovp.SelectMarkerInList(clickedOsmMarker.OsmFeature.Id);
							return;
						}
						Form f = Application.OpenForms["OsmStreets"];
						if (f != null && ovs != null) {
							ovs.SelectMarkerInList(clickedOsmMarker.OsmFeature.Id);
							return;
						}
						Form i = Application.OpenForms["OsmIds"];
						if (i != null && ids != null) {
							ids.SelectMarkerInList(clickedOsmMarker.OsmFeature.Id);
							return;
						}
					}
					// OSM routes and polygons use the same window order and pass their OsmId.
					if (clickedOsmRoute != null) {
						var form = Application.OpenForms["Overpass"];
						if (form != null && ovp != null) {
							ovp.SelectMarkerInList(clickedOsmRoute.OsmId);
							return;
						}
						Form f = Application.OpenForms["OsmStreets"];
						if (f != null && ovs != null) {
							ovs.SelectMarkerInList(clickedOsmRoute.OsmId);
							return;
						}
						Form i = Application.OpenForms["OsmIds"];
						if (i != null && ids != null) {
							ids.SelectMarkerInList(clickedOsmRoute.OsmId);
							return;
						}
					}
					if (clickedOsmPolygon != null) {
						var form = Application.OpenForms["Overpass"];
						if (form != null && ovp != null) {
							ovp.SelectMarkerInList(clickedOsmPolygon.OsmId);
							return;
						}
						Form f = Application.OpenForms["OsmStreets"];
						if (f != null && ovs != null) {
							ovs.SelectMarkerInList(clickedOsmPolygon.OsmId);
							return;
						}
						Form i = Application.OpenForms["OsmIds"];
						if (i != null && ids != null) {
							ids.SelectMarkerInList(clickedOsmPolygon.OsmId);
							return;
						}
					}
					// OSM lines and surfaces show their length or area in a message box, then are
					// cleared so the next click does not show it again.
					if (clickedOsmGeoline != null) {
						infoBox.Display(clickedOsmGeoline.Name + " length: " + clickedOsmGeoline.Distance);
						clickedOsmGeoline = null;
						return;
					}
					else if (clickedOsmGeoSurface != null) {
						infoBox.Display(clickedOsmGeoSurface.Name + " area: " + clickedOsmGeoSurface.Area);
						clickedOsmGeoSurface = null;
						return;
					}
					else if (elevationChartMode != "") { // handle elevationchart trackpoints.
						if (elechrt != null) {
							if ((ovlPointsOverTracks.Markers.Count > 0) || (ovlPointsOverRoutes.Markers.Count > 0)) {
								if ((elevationChartMode == "trk") && (indexOfClickedTrackpoint() > -1)) {
									if ((TrackList.Count > 0) && (currentTrackIndex > -1)) {
										removeHighlightedTrackpoint(elevationChartMode);
										markerIndex = indexOfClickedTrackpoint();

										if (!trackHasElevationData(TrackList[currentTrackIndex])) {
											elevationUpdate(true);
										}
										elechrt.setTrack(TrackList[currentTrackIndex]);
										if ((currentTrackIndex > -1) && (markerIndex > -1)) {
											elechrt.emphasizePoint(TrackList[currentTrackIndex], markerIndex);
											highLightTrackPoint(currentTrackIndex, markerIndex);
										}
									}

								}
								if ((elevationChartMode == "rte") && (routesCount() > 0)) {
									removeHighlightedTrackpoint(elevationChartMode);
									markerIndex = indexOfClickedTrackpoint();
									elechrt.setTrack(rteTrack);
									if (markerIndex > -1) {
										elechrt.emphasizePoint(rteTrack, markerIndex);
										highLightTrackPoint(currentTrackIndex, markerIndex);
									}
								}
							}
						}
					}
					// In automatic hybrid routing (state 2), a click that did not move closes the
					// magnified view by calling magnifyMapTo with 0.
					if ((hybridRoutingState == 2) && (!drawMode) && (clickPositionNew == clickPositionOriginal) && mapIsMagnified) { // close map viewer
						magnifyMapTo(MainMapControl.FromLocalToLatLng(clickedX, clickedY), 0, false);
					}
					MainMapControl.Focus();
				}
				// Ctrl+left click adds a point or commits a Ctrl-drag. State 2 adds an automatic
				// HR waypoint whose icon number is the current marker count: with 3 markers, the
				// new icon shows 3. State 1 adds a manual routepoint.
				if (ModifierKeys == Keys.Control) {
					if ((hybridRoutingState == 2)) {
						var info = GetDataFromMarker(true, true, true, true, false);
						var pt = info.Position;
						Bitmap ico = MakeGraphic.numberBitmap("HRwpt", ovlHybridRoutesAutomatic.Markers.Count);
						AddHRWaypointFromXY(clickedX, clickedY, pt, info.Name, info.Address, info.Description, ico);
						MainMapControl.Refresh();
						if (mapIsMagnified) {
							magnifyMapTo(MainMapControl.FromLocalToLatLng(clickedX, clickedY), 1200, false);
						}
					}
					else if (hybridRoutingState == 1) {
						AddHrManualRoutepoint(MainMapControl.FromLocalToLatLng(e.X, e.Y));
					}
					else if (clickedFavouriteMarker != null) {
						// A moved favourite is saved by the id held in its Tag. Favourites are
						// then reloaded from the database to redraw the markers.
						if ((oldPosition != PointLatLng.Empty) && (clickedFavouriteMarker.Position != oldPosition)) {
							oldPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y);
							db_manage.moveFavPosition(Convert.ToInt32(clickedFavouriteMarker.Tag), clickedFavouriteMarker.Position);
							MainMapControl.Invalidate();
							db_manage.readFavourites(1, 0, -1); // Zonder half gekleurd icoon te zien tijdens drukken maus 
						}
						clickedFavouriteMarker = null;
						oldPosition = PointLatLng.Empty;
					}
					else if (clickedMapObjectMarker != null) {
						// A moved map object label is saved, map objects are reloaded, and an open
						// editMapObject window is refreshed with the new position.
						if ((oldPosition != PointLatLng.Empty) && (clickedMapObjectMarker.Position != oldPosition)) {
							oldPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y); // in case the used saves the new position
                            mapObjectsManage.MoveLabelPosition(Convert.ToInt32(clickedMapObjectMarker.Tag), clickedMapObjectMarker.Position);
							mapObjectsManage.LoadMapObjects();
							Form f = Application.OpenForms["editMapObject"];
							if (f != null) {
								em.RefreshObject(Convert.ToInt32(clickedMapObjectMarker.Tag), clickedMapObjectMarker.Position);
							}
						}
						clickedMapObjectMarker = null;
						oldPosition = PointLatLng.Empty;
					}
					else if (drawMode) { // pointed at markers (the ovlTrack object)
						if ((clickedTrackpointMarker == null) && (clickedTrack == null) && !contextMenuStrip1.Visible) { // Check if map contextmenu is visible to prevent crash.
							addTrackpoint(clickedX, clickedY);
							if ((TrackList.Count > 0) && (workTrackIndex >= 0) && (workTrackIndex < TrackList.Count)) {
								updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
								updateDistancelabel(workTrackIndex);
							}
						}
						else if ((clickedTrackpointMarker != null) || (clickedTrack != null)) {
							if (!contextMenuStrip1.Visible) {
								showMapContextMenu(MousePosition);
							}
						}
					}
				}
				// Alt-click syncs the other map to this click, with the last argument set to true.
				if (ModifierKeys == Keys.Alt) {
					if (crossmapzzRunning) { cross4.syncMapPositions(clickPosition, MainMapControl.FromLocalToLatLng(e.X, e.Y), true); }
				}
			}
			// In Street View mode, a right click turns the camera toward clickPosition and loads
			// the picture for it. Otherwise the context menu opens only when no area is selected.
			// With a selection, adaptOrientation runs instead.
			if (e.Button == MouseButtons.Right) {
				if (StreetviewMode) {
					CameraClickedPoint = clickPosition;
					SetCameraDirection();
					lastUsedStreetView.ShowStreetViewPicture(false, Camera.Location, Camera.Direction, Camera.Tilt, Camera.PictureSize, Camera.Zoom, false);
					return;
				}
				if (MainMapControl.SelectedArea == RectLatLng.Empty) {  // It will be rectangular after emptying
					showMapContextMenu(MousePosition); // hier zelfde context menu als MainFormcontexty menu.
				}
				else {
					adaptOrientation();
				}
			}
		}
		/// <summary>
		/// Both the control's selection and this form's own copy must be emptied. The MouseUp
		/// right-click check tests MainMapSelectedArea.
		/// </summary>
		private void clearSelectedArea() {
			MainMapControl.SelectedArea = RectLatLng.Empty;
			MainMapSelectedArea = RectLatLng.Empty; // reset it to be able to use map clicks to change directions
			MainMapSelectedAreaIsInView = 0; // no area is shown
		}

		/// <summary>
		/// Nulls the clicked... fields that MouseMove and MouseUp test, so the next gesture cannot
		/// act on an element from an earlier one. oldPosition is not reset here.
		/// </summary>
		private void clearClickedControlsStatus() {
			clickedRouteMarker = null;
			clickedFavouriteMarker = null;
			clickedTrackpointMarker = null;
			clickedTrack = null;
			clickedWaypointMarker = null;
			clickedHrWaypoint = null;
			clickedHrRoutepoint = null;
			ClickedHRSegmentRoute = null;
			clickedPoiMarker = null;
			clickedMapMarker = null;
			clickedMapObjectMarker = null;
			clickedOsmMarker = null;
			clickedOsmRoute = null;
			clickedOsmPolygon = null;
			clickedOsmGeoline = null;
			clickedOsmGeoSurface = null;
		}
	}
}
