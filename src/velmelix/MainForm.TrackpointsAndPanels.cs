namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;
	using ValteLor;

	partial class MainForm : Form
	{
		#region User defined local methods
		/// <summary>
		/// Puts the point back at p_oldPos before taking the undo copy. That way the copy always
		/// holds the position from before the drag, however many drag steps have already moved it.
		/// </summary>
		private void moveTrackpoint(velmelix.TrackPoint p_punt, PointLatLng p_oldPos, PointLatLng p_newPos, bool p_getElevation)
		{
			// Set back to original position first 
			// As we don't know exactly how many cycles the trackpoint has been dragged for
			TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].Position = p_oldPos;

			// We've to save an undo point here, otherwise we don't know the exact origin trackpoint position
			undoStack.Push(TrackList[p_punt.trackIndex].TrackClone());

			// This runs only after the undo copy is pushed, so the new position never ends up in
			// the undo snapshot.
			TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].Position = p_newPos;
			TrackPoint tp = (TrackPoint)p_punt.TrackpointClone();
			tp.Position = p_oldPos;
			tp.lastEdit = "m";

			int tempIndex = p_punt.trackIndex;

			// The repaint and properties-panel update below both read workTrackIndex, so the moved
			// point's track becomes the working track here.
			workTrackIndex = tempIndex;

			// Is new position of trackpoint not at the old position, ison spot?
			if (p_newPos != p_oldPos)
			// Yes
				{
				if (tempIndex >= TrackList.Count)
					{
					return;
					}
				((TrackPoint)(TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr])).Position =
				    p_newPos;
				if (p_getElevation)
					{
					TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].elevation =
					    Convert.ToDouble(getElevation(p_newPos.Lat, p_newPos.Lng));
					}
				else
					{
					// Without a lookup the elevation is set to 0, so the point does not keep the
					// height of the spot it left.
					TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].elevation = 0;
					}
				// The status is set only when the position actually changed. A drop on the same
				// spot leaves the status as it was.
				TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].status = "m";
				}

			PaintAllTracks(true, workTrackIndex);
			updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);

			// Change screen centre to mid of marker, when map was magnified
			if (mapIsMagnified)
				{
				magnifyMapTo(p_newPos, 1000, false);
				}
			}

		/// <summary>
		/// Deletes clickedTrackpointMarker from the working track. An undo copy is pushed first,
		/// and the marker reference is cleared afterwards.
		/// </summary>
		private void removeTrackpoint()
		{
			if ((TrackList[workTrackIndex] != null) && (clickedTrackpointMarker != null))
				{
				int pntToDelete = clickedTrackpointMarker.sequenceNr;
				clickedTrackpointMarker.lastEdit = "d";

				undoStack.Push(TrackList[clickedTrackpointMarker.trackIndex].TrackClone());
				TrackList[workTrackIndex].TrackPoints.RemoveAt(pntToDelete);

				int nrPoints = TrackList[workTrackIndex].TrackPoints.Count;
				// Only the points after the removed one shift down. For example, removing
				// sequenceNr 3 from 6 points turns 4 and 5 into 3 and 4, and 0 to 2 keep their
				// numbers.
				for (int i = pntToDelete; i < nrPoints; i++)
					{
					TrackList[workTrackIndex].TrackPoints[i].sequenceNr = i;
					}
				paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
				MainMapControl.Invalidate();
				// Cleared so that a second delete cannot act on a marker that is no longer in the
				// track.
				clickedTrackpointMarker = null;
				if (mapIsMagnified)
					{
					magnifyMapTo(PointLatLng.Empty, 1000, false);
					}
				}
			}

		/// <summary>
		/// The import code also calls this with null arguments, purely to flip drawLock and its
		/// button image.
		/// </summary>
		private void BtnTrackLockClick(object sender, EventArgs e)
		{
			drawLock = !drawLock;
			if (drawLock)
				{
				btnTrackLock.BackgroundImage = imgDrawLockOn;
				}
			else
				{
				btnTrackLock.BackgroundImage = imgDrawLockOff;
				}

			btnTrackLock.Refresh();
			}

		/// <summary>
		/// Replace the last, edited, track by the former one
		/// </summary>
		public void undoLastTrackEdit()
		{
			if (undoStack.Count == 0)
				{
				return;
				}

			if ((TrackList == null) || (TrackList.Count == 0))
				{
				ValteLor.infoBox.Display("No track");
				return;
				}

			// A snapshot's Index says which track it replaces. If that index is not below
			// TrackList.Count, nothing changes and the snapshot stays on the stack.
			int wrk = undoStack.Peek().Index;
			if (wrk < TrackList.Count)
				{
				// The current state goes onto the redo stack before it is replaced, so redo can
				// bring it back.
				redoStack.Push(TrackList[wrk].TrackClone());
				if ((ovlTracks.Routes.Count > 0) && (wrk < ovlTracks.Routes.Count))
					{
					ovlRouteAccent.Routes.Clear();
					TrackList.RemoveAt(wrk);
					}
				TrackList.Insert(wrk, undoStack.Pop());
				if (TrackList.Count > 0)
					{
					if ((wrk >= 0) && (wrk < TrackList.Count))
						{
						// Paint old track
						paintTrackWithTrackpoints(TrackList[wrk], true, true, true, true, drawMode, true);
						}
					}
				}
			}

		/// <summary>
		/// Replace the last, edited, track by the former one
		/// </summary>
		public void redoLastTrackEdit()
		{
			if (redoStack.Count == 0)
				{
				return;
				}
			int wrk = redoStack.Peek().Index;
			if (wrk < TrackList.Count)
				{
				// Pushing the current state back onto the undo stack lets undo and redo alternate
				// on the same track.
				undoStack.Push(TrackList[wrk].TrackClone());
				TrackList.RemoveAt(wrk);
				TrackList.Insert(wrk, redoStack.Pop());
				// Paint old track
				paintTrackWithTrackpoints(TrackList[wrk], true, true, true, true, drawMode, true);
				}
			}
		#endregion User defined local methods

		public string getElevation(double p_lat, double p_lon)
		{
			string elevAsString = "";
			// autoRetrieveElevation is checked here too. So moveTrackpoint with p_getElevation
			// true still gets "0" while automatic retrieval is switched off.
			if (InternetConnection.NetworkIsAvailable() && autoRetrieveElevation)
				{
				showWait(10000);
				string elevation = altitude.getAltitude(p_lat, p_lon);
				if (elevation == "not available")
					{
					elevAsString = "0"; // Necessary assumption coz no other info available
					}
				else
					{
					elevAsString = elevation;
					}
				showWait(0);
				}
			else
				{
				elevAsString = "0";
				}

			return elevAsString;
			}

		/// <summary>
		/// An empty p_trackFile means the user is asked to pick a file. An empty result from that
		/// dialog ends the import.
		/// </summary>
		public void openGpxTrack(string p_trackFile)
		{
			// p_trackFile != string.Empty)  Track from menu
			if (p_trackFile == string.Empty)
				{
				p_trackFile = SelectGPXFile();
				}
			// If a file has chosen 
			if (p_trackFile != string.Empty)
				{
				// Give user a choice, hybrid route or normal track
				string fileContents = System.IO.File.ReadAllText(p_trackFile);
				// Hybrid import is offered only when the file text contains "JHR wpt" and no
				// tracks are on the map yet.
				if ((fileContents.Contains("JHR wpt")) && (ovlTracks.Routes.Count == 0))
					{
					DialogResult answer;
					answer = ValteLor.infoBox.Display(
					"It looks like this file contains a hybrid route." +
					"\nDo you want to import it as a hybrid route " +
					"\nor as a normal track or route",
					"Hybrid route detected",
					"hybrid route",
					DialogResult.Yes,
					"normal track or route",
					DialogResult.No,
					1);
					if (answer == DialogResult.Yes)
						{
						showWait("Importing hybrid route", 2000);
						importHybridRoute(p_trackFile);
						toggleHybridRoutingDialog(1, 0);

						if (WptImported == true)
							{
							MainMapControl.Invalidate();
							WptImported = false;
							}

						// Reset hr routing mode
						hybridRoutingState = 0;
						HrRouting.SetRoutingModeButtonColours();
						// Returning here skips the normal gpxAnalyzer import for this file.
						return;
						}
					}

				// Retrieve tracks from file
				gpxAnalyzer g = new gpxAnalyzer(p_trackFile);
				// The import flags checked below are reset after use, so each dialog run starts
				// with them false.
				g.ShowDialog();

				// A gpx track or route was imported
				if (TrkImported || gpxRteImported)
					{
					// Lock edit track mode
					if (drawLock)
						{
						// Toggling while drawLock is true switches the drawing lock off.
						BtnTrackLockClick(null, null);
						}

					PaintAllTracks(false, TrackList.Count - 1);
					// Paint 'all' button as active
					BtnAllTracksClick(null, null);

					TrkImported = false;
					gpxRteImported = false;

					}

				if (WptImported == true)
					{
					// Zoom map so that all markers are shown 
					MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
					MainMapControl.Invalidate();
					WptImported = false;
					}
				}
			}

		public void ImportMapObjectFile(string p_file)
		{
			importMapObjects impMapObjects = new importMapObjects(p_file);
			impMapObjects.ShowDialog();
			}

		public void openKmlTrack(string p_trackFile)
		{
			// p_trackFile != string.Empty)  Track from menu
			if (p_trackFile == string.Empty)
				{
				p_trackFile = SelectKMLFile();
				}
			// If a file has chosen 
			if (p_trackFile != string.Empty)
				{

				// Retrieve tracks from file
				kmlAnalyzer k = new kmlAnalyzer(p_trackFile);
				k.ShowDialog();

				// A kml track was imported
				if (TrkImported)
					{
					// Lock edit track mode
					if (drawLock)
						{
						BtnTrackLockClick(null, null);
						}

					PaintAllTracks(false, TrackList.Count - 1);
					// Paint 'all' button as active
					BtnAllTracksClick(null, null);

					TrkImported = false;
					gpxRteImported = false;

					}

				if (WptImported == true)
					{
					// Zoom map so that all markers are shown 
					MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
					MainMapControl.Invalidate();
					WptImported = false;
					}
				}
			}

		/// <summary>
		/// Returns "" when the dialog is cancelled. Callers take "" to mean no file was chosen.
		/// </summary>
		private string SelectGPXFile()
		{
			OpenFileDialog dlgLoadGPX = new OpenFileDialog();
			dlgLoadGPX.Filter = "GPX files|*.gpx";
			dlgLoadGPX.InitialDirectory = tracksFolder;
			dlgLoadGPX.Title = "Open GPX file";
			DialogResult result = dlgLoadGPX.ShowDialog();
			if (result == DialogResult.OK)
				{
				if (dlgLoadGPX.FileName != string.Empty)
					{
					if (UseLastTracksFolder)
						{
						tracksFolder = Path.GetDirectoryName(dlgLoadGPX.FileName);
						}
					return dlgLoadGPX.FileName;
					}
				}
			return "";
		}

		private string SelectKMLFile()
		{
			OpenFileDialog dlgLoadKML = new OpenFileDialog();
			dlgLoadKML.Filter = "KML files|*.kml";
			dlgLoadKML.InitialDirectory = tracksFolder;
			dlgLoadKML.Title = "Open KML file";
			DialogResult result = dlgLoadKML.ShowDialog();
			if (result == DialogResult.OK)
				{
				if (dlgLoadKML.FileName != string.Empty)
					{
					if (UseLastTracksFolder)
						{
						tracksFolder = Path.GetDirectoryName(dlgLoadKML.FileName);
						}
					return dlgLoadKML.FileName;
					}
				}
			return "";
		}

		/// <summary>
		/// Retrieve the elevation of the map centre
		/// </summary>
		private void prefetchElevation()
		{
			if (!InternetConnection.NetworkIsAvailable())
				{
				return;
				}
			// Any failure of the lookup is reduced to a short message. It never propagates to the
			// caller.
			try
				{
				showAltitude(MainMapControl.Position.Lat, MainMapControl.Position.Lng, 0, 0, true);
				}
			catch
				{
				ValteLor.infoBox.Display("Elevation info not available for position " + MainMapControl.Position.ToString(), "", 2000);
				}
			}

		private void TrackInfoToolStripMenuItemClick(object sender, EventArgs e)
		{
			if ((TrackList == null) || (TrackList.Count == 0) || (workTrackIndex < 0) || (workTrackIndex > TrackList.Count - 1))
				{
				return;
				}

			trackInfo trkInfo = new trackInfo();
			trkInfo.ShowDialog();
			}

		private void PrintPreviewToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Make a screenshot, to avoid possible tile loading message
			calculateSelectionPix();
			// Both calculations must run before the selection pixel fields are read below.
			calculateDpi();

			Point target;
			Rectangle source;
			PointLatLng center;
			if (MainMapControl.SelectedArea.IsEmpty)
				{
				// No selection
				target = new Point(selLeftPix, selTopPix - 30);
				source = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix + 6);
				center = MainMapControl.Position;
				}
			else
				{
				// Selection
				target = new Point(selLeftPix, selTopPix);
				source = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix);
				center = MainMapControl.SelectedArea.LocationMiddle;
				}

			Bitmap img = screenshot.CaptureImage(target, Point.Empty, source, center);

			// Selection can be landscape of portrait
			adaptOrientation();

			general.printPictureWithPreview(img, pageOrientationToUse, marginL, marginR, marginT, marginB);
			}

		private void BtnClearTracksClick(object sender, EventArgs e)
		{
			stopDrawMode();

			// Clear hybrid route track
			ovlRouteGPXRoute.Routes.Clear();
			ovlTracks.Routes.Clear();
			ovlRouteAccent.Clear();
			// Is only 1 single overlay for markers
			ovlPointsOverTracks.Markers.Clear();

			TrackList.Clear();
			// With workTrackIndex at -1, dropPoint returns without adding points.
			workTrackIndex = -1;

			// Snapshots refer to track indices that no longer exist once the list is empty, so
			// both stacks are emptied with it.
			undoStack.Clear();
			redoStack.Clear();

			lblGPXRoute.Visible = false;
			lblGPXTrack.Visible = false;

			if (ovlWaypoints.Markers.Count > 0)
				{
				DialogResult ret = ValteLor.infoBox.Display("Do you want to remove the waypoints?",
				"Remove waypoints?",
				"Yes",
				"No",
				2);
				if (ret == DialogResult.Yes)
					{
					ovlWaypoints.Markers.Clear();
					WaypointList.Clear();
					}
				}

			updateDistancelabel(-1);
			}

		private void SaveRoutesToolStripMenuItemClick(object sender, EventArgs e)
		{
			string msg = "";
			bool rtePresent = false;
			foreach (GMapOverlay overlay in MainMapControl.Overlays)
				{
				// The overlay with Id "ovlRouteGPXTrack" does not count as a route for export.
				if ((overlay.Routes.Count > 0) && (overlay.Id != "ovlRouteGPXTrack"))
					{
					rtePresent = true;
					break;
					}
				}

			if (rtePresent)
				{
				exportRoute f = new exportRoute(msg);
				f.ShowDialog();
				return;
				}

			showWait("No route to export", 2500);
			}

		private void SaveTracksToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (TrackList.Count > 0)
				{
				exportTracks f = new exportTracks();
				f.ShowDialog();
				return;
				}

			showWait("No tracks on the map", 3000);
			}

		/// <summary>
		/// Precondition: the new track is the last one in TrackList, and the list is not empty.
		/// Only that track and its points get renumbered.
		/// </summary>
		private void updateNewTrackIndices()
		{
			// Renumber newly added track
			int addedIndex = TrackList.Count - 1;
			TrackList[addedIndex].Index = addedIndex;
			foreach (TrackPoint trkp in TrackList[addedIndex].TrackPoints)
				{
				// Renumber trackpoint
				trkp.trackIndex = addedIndex;
				}
			}

		private void WeatherReportToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
				{
				showWait("No internet connection", 3000);
				return;
				}

			showWait("Retrieving weather report...", 20);
			weatherview wv = new weatherview();
			// The form is shown only if it was not already disposed during construction.
			if (!wv.IsDisposed)
				{
				wv.ShowDialog();
				}
			showWait("", 0);
			}

		/// <summary>
		/// Called repeatedly while drawing. Without p_always, a point is added only on every 12th
		/// call: calls 1, 13, 25 and so on add one, while calls 2 to 12 add nothing. A p_always
		/// call adds a point and resets the counter, so the next call adds one too.
		/// </summary>
		private void dropPoint(PointLatLng p_present, bool p_always)
		{
			if (workTrackIndex < 0)
				{
				return;
				}

			if ((repeater == 0) | p_always)
				{
				TrackPoint tp = new TrackPoint(p_present, ValteLor.MakeGraphic.trackpoint("normal"));
				tp.trackIndex = workTrackIndex;
				tp.Tag = workTrackIndex;
				// The count before adding equals the new point's index once it is appended.
				tp.sequenceNr = TrackList[workTrackIndex].TrackPoints.Count;
				tp.status = "e";

				if (autoRetrieveElevation)
					{
					tp.elevation = Convert.ToDouble(getElevation(p_present.Lat, p_present.Lng));
					}
				else
					{
					tp.elevation = 0;
					}

				// Each dropped point gets its own undo snapshot, so undo removes the points one at
				// a time.
				undoStack.Push(TrackList[workTrackIndex].TrackClone());
				TrackList[workTrackIndex].AddTrackpoint(tp);
				aantPunten = TrackList[workTrackIndex].TrackPoints.Count;

				paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, true, true);
				}

			repeater++;
			// Resetting at 12 keeps repeater between 0 and 11 between calls.
			if ((repeater == 12) | p_always)
				{
				repeater = 0;
				}
			}

		/// <summary>
		/// Show or hide distance panel
		/// </summary>
		private void showHideDistancePanel(bool p_show)
		{
			btnShortestRoute.Visible = p_show;
			btnFastestRoute.Visible = p_show;
			if (p_show)
				{
				if ((!String.IsNullOrEmpty(lblDistanceMapquest.Text)) || (!string.IsNullOrEmpty(lblDistanceMapquestShortest.Text)))
					{
					lblMapQuest.Visible = p_show;
					}

				if (!String.IsNullOrEmpty(lblDistanceMapquest.Text))
					{
					lblDistanceMapquest.Visible = p_show;
					}

				if (!String.IsNullOrEmpty(lblDistanceMapquestShortest.Text))
					{
					lblDistanceMapquestShortest.Visible = p_show;
					}

				if (!String.IsNullOrEmpty(lblDistanceGoogle.Text))
					{
					lblGoogle.Visible = p_show;
					lblDistanceGoogle.Visible = p_show;
					}

				if (!String.IsNullOrEmpty(lblDistanceORS.Text))
					{
					lblORS.Visible = p_show;
					}

				if (!String.IsNullOrEmpty(lblDistanceORS.Text))
					{
					lblDistanceORS.Visible = p_show;
					}
				}

			if (p_show)
				{
				// Set focus to shortest route button, so route will be drawn
				if ((currentRouteMapquestFast.Distance > 0) || (currentRouteMapquestShort.Distance > 0) ||
					(currentRouteGoogle.Distance > 0) || (currentRouteORS.Distance > 0))
					{
					btnShortestRoute.Focus();
					}
				}
			else
				{
				lblGPXRoute.Visible = false;
				lblDistanceGPXRoute.Visible = false;
				lblGPXTrack.Visible = false;
				lblDistanceGPXTrack.Visible = false;
				}

			if (p_show)
				{
				setDistanceLabelsPosition(6);
				}
			else
				{
				// At -166 the buttons sit at -166 and -3, and the labels at -149. At 6 they sit at
				// 6, 169 and 23.
				setDistanceLabelsPosition(-166);
				}
			}

		private void setDistanceLabelsPosition(int p_X)
		{
			btnShortestRoute.Left = p_X;
			btnFastestRoute.Left = p_X + 163;

			lblMapQuest.Left = p_X + 17;
			lblDistanceMapquest.Left = p_X + 17;
			lblDistanceMapquestShortest.Left = p_X + 17;
			lblGoogle.Left = p_X + 17;
			lblDistanceGoogle.Left = p_X + 17;
			lblORS.Left = p_X + 17;
			lblDistanceORS.Left = p_X + 17;
			}

		private void MainFormResize(object sender, EventArgs e)
		{
			adaptOrientation();
			}

		private void MainFormResizeEnd(object sender, EventArgs e)
		{
			mainformLeft = this.Left;
			mainformTop = this.Top;
			mainformWidth = this.Width;
			mainformHeight = this.Height;
			}

		private void EditWeatherStationsListToolStripMenuItemClick(object sender, EventArgs e)
		{
			editWeatherList ewl = new editWeatherList();
			ewl.ShowDialog();
			}

		/// <summary>
		/// Every marker in p_overlay must be a GMarkerGoogle. Any other marker type makes the cast
		/// in the loop throw.
		/// </summary>
		private void showHideFavouriteToolTips(bool p_show, GMapOverlay p_overlay)
		{
			// Show tooltip when marker's are made visible
			if (p_show)
				{
				foreach (GMarkerGoogle item in p_overlay.Markers)
					{
					item.ToolTipMode = MarkerTooltipMode.Always;
					}
				}
			else
				{
				foreach (GMarkerGoogle item in p_overlay.Markers)
					{
					item.ToolTipMode = MarkerTooltipMode.OnMouseOver;
					}
				}
			MainMapControl.Invalidate();
			}

		/// <summary>
		/// A map marker and its surface are paired by UniqueId. Removing either one removes the
		/// first match of the other as well.
		/// </summary>
		private void RemoveMapMarkerClick(object sender, EventArgs e)
		{
			// Searchform added the marker and overlay, searchform records marker only
			if (clickedMapMarker != null)
				{
				int mrkIndex = clickedMapMarker.UniqueId;
				ovlMapMarkers.Markers.Remove(clickedMapMarker);
				foreach (GeoSurface item in ovlMapMarkers.Polygons)
					{
					// Overlay holds surface and marker, so see which match
					if (item.UniqueId == mrkIndex)
						{
						// The break must follow the Remove, because continuing to enumerate a
						// collection changed inside foreach throws.
						ovlMapMarkers.Polygons.Remove(item);
						break;
						}
					}
				}

			// Surface was clicked, remove surface and marker
			if (clickedMapMarkerSurface != null)
				{
				int unique = clickedMapMarkerSurface.UniqueId;
				ovlMapMarkers.Polygons.Remove(clickedMapMarkerSurface);
				foreach (GeoMarker item in ovlMapMarkers.Markers)
					{
					if (item.UniqueId == unique)
						{
						ovlMapMarkers.Markers.Remove(item);
						break;
						}
					}
				}
			}

		// Position the side panels in the bottom panel
		private void positionSidePanels()
		{
			// Search panel
			if (pnlSearch.Visible)
				{
				// Panels stack in this order: Search, Routing, Markers, Tracks, Favourites. Each
				// header goes at the running nextItemPanelTop, an open panel sits directly under
				// its header, and the next header follows after sidePanelSpacing. For example,
				// with a header at 100, a height of 20 and a spacing of 4, the panel top is 120
				// and the next header goes at the panel bottom plus 4.
				nextItemPanelTop = pnlSearch.Bottom + sidePanelSpacing;
				lblSearch.Image = arrowUpWhite;
				}
			else
				{
				nextItemPanelTop = lblSearch.Bottom + sidePanelSpacing;
				lblSearch.Image = arrowDownWhite;
				}

			// Routing panel
			lblRouting.Top = nextItemPanelTop;
			if (pnlRouting.Visible)
				{
				lblRouting.Image = arrowUpWhite;
				pnlRouting.Top = nextItemPanelTop + lblRouting.Height;
				nextItemPanelTop = pnlRouting.Bottom + sidePanelSpacing;
				}
			else
				{
				lblRouting.Image = arrowDownWhite;
				nextItemPanelTop = lblRouting.Bottom + sidePanelSpacing;
				}

			// Markers panel
			lblMarkers.Top = nextItemPanelTop;
			if (pnlMarkers.Visible)
				{
				lblMarkers.Image = arrowUpWhite;
				pnlMarkers.Top = nextItemPanelTop + lblMarkers.Height;
				nextItemPanelTop = pnlMarkers.Bottom + sidePanelSpacing;
				}
			else
				{
				lblMarkers.Image = arrowDownWhite;
				nextItemPanelTop = lblMarkers.Bottom + sidePanelSpacing;
				}

			// Tracks panel 
			lblTracks.Top = nextItemPanelTop;
			if (pnlTracks.Visible)
				{
				lblTracks.Image = arrowUpWhite;
				pnlTracks.Top = nextItemPanelTop + lblTracks.Height;
				nextItemPanelTop = pnlTracks.Bottom + sidePanelSpacing;
				}
			else
				{
				lblTracks.Image = arrowDownWhite;
				nextItemPanelTop = lblTracks.Bottom + sidePanelSpacing;
				}

			// Favourites panel
			lblFavourites.Top = nextItemPanelTop;
			if (pnlFavourites.Visible)
				{
				lblFavourites.Image = arrowUpWhite;
				pnlFavourites.Top = nextItemPanelTop + lblFavourites.Height;
				nextItemPanelTop = pnlFavourites.Bottom + sidePanelSpacing;
				}
			else
				{
				lblFavourites.Image = arrowDownWhite;
				nextItemPanelTop = lblFavourites.Bottom + sidePanelSpacing;
				}
			}

		/// <summary>
		/// Show or hide search panel
		/// </summary>
		private void LblSearchClick(object sender, EventArgs e)
		{
			pnlSearch.Visible = !pnlSearch.Visible;
			positionSidePanels();
			}

		/// <summary>
		/// Show or hide routing panel
		/// </summary>
		private void LblRoutingClick(object sender, EventArgs e)
		{
			pnlRouting.Visible = !pnlRouting.Visible;
			positionSidePanels();
			}

		/// <summary>
		/// Show or hide markers panel
		/// </summary>
		private void LblMarkersClick(object sender, EventArgs e)
		{
			pnlMarkers.Visible = !pnlMarkers.Visible;
			positionSidePanels();
			}

		/// <summary>
		/// Show or hide tracks panel
		/// </summary>
		private void LblTracksClick(object sender, EventArgs e)
		{
			pnlTracks.Visible = !pnlTracks.Visible;
			positionSidePanels();
			}

		/// <summary>
		/// Show or hide favourites panel
		/// </summary>
		private void LblFavouritesClick(object sender, EventArgs e)
		{
			pnlFavourites.Visible = !pnlFavourites.Visible;
			positionSidePanels();
			}

		private void OpenStreetView(bool p_showLastPicture)
		{
			if (!InternetConnection.NetworkIsAvailable())
				{
				showWait("No internet connection", 3000);
				return;
				}

			showWait("Starting Street Pics ...", 600);
			// Any earlier viewer is closed first, so only one street picture window is open at a
			// time.
			if (lastUsedStreetView != null)
				{
				lastUsedStreetView.Close();
				}

			SetStreetviewModeOnOff(true);
			lastUsedStreetView = new streetview(p_showLastPicture);
			lastUsedStreetView.setMapPositions = new dlgMapPositon(SetCurrentMapPosition);
			lastUsedStreetView.CloseStreetviewMode = new dlgStreetviewOnOff(SetStreetviewModeOnOff);
			lastUsedStreetView.CameraDirection = new dlgStreetPicsViewPositionAndDirection(SetCameraDirection);
			lastUsedStreetView.Show();
			// Retrieve picture of max screen size
			Camera.PictureSize = lastUsedStreetView.ClientSize;
			// This call uses the PictureSize taken from the client size of the window just shown.
			lastUsedStreetView.ShowStreetViewPicture(false, Camera.Location, 0, 0, Camera.PictureSize, Camera.Zoom, true);
			}

		public bool MouseIsOverControl(Control c)
		{
			return c.ClientRectangle.Contains(c.PointToClient(Control.MousePosition));
			}

		private void BtnRoutingAMouseDown(object sender, MouseEventArgs e)
			{
			if (e.Button == MouseButtons.Left)
				{
				Cursor.Current = BitmapToCursor(ValteLor.MakeGraphic.txtBitmap("A", "A"), 4, 15);
				}
			}

		private void BtnRoutingAMouseUp(object sender, MouseEventArgs e)
		{
			// Absolute position of panel
			Rectangle absWinLocation = this.RectangleToScreen(ClientRectangle);

			// Relative position of mouse
			int x = Cursor.Position.X - absWinLocation.Left + 14;
			int y = Cursor.Position.Y - absWinLocation.Top + 7;
			// Corresponding latitude and longitude
			clickPosition = MainMapControl.FromLocalToLatLng(x, y);
			// Position marker 
			((GMapMarker)markRouteA).Position = clickPosition;
			// Show position in propertyBox
			setABProps(ref markRouteA, e);
			// Change screen centre to mid of marker, when map was magnified
			if (mapIsMagnified)
				{
				magnifyMapTo(clickPosition, 1000, false);
				}
			}

		private void BtnRoutingBMouseDown(object sender, MouseEventArgs e)
		{
			Cursor.Current = BitmapToCursor(ValteLor.MakeGraphic.txtBitmap("B", "B"), 4, 15);
			}

		private void BtnRoutingBMouseUp(object sender, MouseEventArgs e)
		{
			// Absolute position of panel
			Rectangle absWinLocation = this.RectangleToScreen(ClientRectangle);

			// Relative position of mouse
			int x = Cursor.Position.X - absWinLocation.Left + 14;
			int y = Cursor.Position.Y - absWinLocation.Top + 7;
			// Corresponding latitude and longitude
			clickPosition = MainMapControl.FromLocalToLatLng(x, y);
			// Position marker 
			((GMapMarker)markRouteB).Position = clickPosition;
			// Show position in propertyBox
			setABProps(ref markRouteB, e);
			// Change screen centre to mid of marker, when map was magnified
			if (mapIsMagnified)
				{
				magnifyMapTo(clickPosition, 1000, false);
				}
			}

		private void BtnWaypoint1MouseDown(object sender, MouseEventArgs e)
			{
			Cursor.Current = BitmapToCursor(ValteLor.MakeGraphic.numberBitmap("wpt", WaypointList.Count + 1), 4, 12);
			}

		private void BtnWaypoint1MouseUp(object sender, MouseEventArgs e)
			{
			addWaypoint();
			}

		/// <summary>
		/// Label2 of waypoint is 12pixel to right and 6 to bottom of cursor tip
		/// </summary>
		private void addWaypoint()
		{
			int mouse_x = System.Windows.Forms.Cursor.Position.X - this.Left - MainMapControl.Left - 12;
			int mouse_y = System.Windows.Forms.Cursor.Position.Y - this.Top - MainMapControl.Top - 6;
			PointLatLng p = MainMapControl.FromLocalToLatLng(mouse_x, mouse_y);
			addWaypoint(p);
			}

		/// <summary>
		/// Mouse pointer should point to the middle of the start button
		/// </summary>
		private void addWaypoint(PointLatLng p_position)
		{
			// Is mouse over MainMapControl
			if (MouseIsOverControl(MainMapControl))
				{
				// Numbers follow the list length, so the nth waypoint gets number, Tag and name
				// "Waypoint n". The BackgroundImage.Tag read below must hold a Point, or the cast
				// throws.
				int nr = WaypointList.Count + 1;
				WayPoint mouseToScreenMapGmapMarker = new WayPoint(nr.ToString(), p_position, 0, ValteLor.MakeGraphic.numberBitmap("wpt", nr), "");
				mouseToScreenMapGmapMarker.Name = "Waypoint " + nr;
				mouseToScreenMapGmapMarker.Tag = nr;
				mouseToScreenMapGmapMarker.SequenceNr = nr;
				mouseToScreenMapGmapMarker.Offset = (System.Drawing.Point)mouseToScreenMapGmapMarker.BackgroundImage.Tag;
				mouseToScreenMapGmapMarker.ToolTipText = mouseToScreenMapGmapMarker.Name;
				mouseToScreenMapGmapMarker.ToolTip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
				mouseToScreenMapGmapMarker.Use = "rm";
				WaypointList.Add(mouseToScreenMapGmapMarker);
				ovlWaypoints.Markers.Add(mouseToScreenMapGmapMarker);
				setBtnWaypointBackBitmap();
				// Change screen centre to mid of marker, when map has been magnified
				if (mapIsMagnified)
					{
					magnifyMapTo(clickPosition, 1000, false);
					}
				}
			}

		/// <summary>
		/// The result is ordered as A, then the waypoints in list order, then B. A or B is left out
		/// when it is null.
		/// </summary>
		public static List<PointLatLng> GetRouteMarkers()
		{
			List<PointLatLng> ll = new List<PointLatLng>();

			if (markRouteA != null)
				{
				ll.Add(((GMapMarker)markRouteA).Position);
				}

			foreach (WayPoint item in waypointList)
				{
				// Take the bitmappoint, like for markRouteA and B, thats A and B are not part of list
				ll.Add(((GMapMarker)item).Position);
				}
			if (markRouteB != null)
				{
				ll.Add(((GMapMarker)markRouteB).Position);
				}

			return ll;
			}

		/// <summary>
		/// Fill the properties form with the data of the resp. marker
		/// </summary>
		private void setMarkerProps(ref ValteLor.GeoMarker p_marker, MouseEventArgs p_mouse)
		{
			if ((p_mouse.Button == MouseButtons.Left) && (MouseIsOverControl(MainMapControl)))
				{
				Cursor.Current = Cursors.Default;
				// Compute relative position of mouse to map + define tip of marker
				int x = MousePosition.X - this.Left - MainMapControl.Left + 2;
				int y = MousePosition.Y - this.Top - MainMapControl.Top + 2;
				// Convert to latitude and longitude
				PointLatLng position = MainMapControl.FromLocalToLatLng(x, y);
				// Position marker 
				p_marker.Position = position;
				// Add marker to mapmarker overlay 
				if (!ovlMapMarkers.Markers.Contains(p_marker))
					{
					// The overlay gets the marker only once, however often it is repositioned.
					ovlMapMarkers.Markers.Add(p_marker);
					}
				MainMapControl.Refresh();
				}
			// Centre the map on the marker when rightclicked
			else if (p_mouse.Button == MouseButtons.Right)
				{
				MainMapControl.Position = p_marker.Position;
				}
			}
		}
	}
