/*
 * Manages drawing and editing of tracks in TrackList on the main map, with workTrackIndex marking
 * the track being worked on and te holding the TrackEdit window. Draw mode is switched on and off
 * here: it changes the cursor and the draw-button image, may create an empty track, and discards
 * that track if it is left without points. updatePropertiesPanel and
 * updatePropertiesPanelActiveTrack keep the TrackEdit combo in line with TrackList and
 * workTrackIndex. optimizeTrack marks trackpoints as end or intermediate points from the
 * accumulated bearing change and distance. The display toggles keep menu checks, TrackEdit check
 * boxes and overlays in step.
 */
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace velmelix
{
    public partial class MainForm
    {
		/// <summary>
		/// Acts as a toggle. If TrackEdit is open, drawing stops and the window closes; otherwise
		/// the window opens.
		/// </summary>
		void BtnPropertiesClick(object sender, EventArgs e)
		{
			Form f = Application.OpenForms["TrackEdit"];

			if (f != null)
			{
				stopDrawMode();
				te.Close();
				return;
			}

			OpenTrackEditForm();
		}

		public void OpenTrackEditForm()
		{
			// Tracks are painted before the combo is filled so the form shows current data.
			PaintAllTracks(false, 0);

			updatePropertiesPanel();
			Form f = Application.OpenForms["TrackEdit"];
			// A new TrackEdit is created only when none is open, positioned just right of the
			// search panel. An open one is shown again through the existing te.
			if (f == null)
			{
				te = new TrackEdit();
				te.trackDlg = trackManage;
				Point pnt = this.PointToScreen(new Point(pnlSearch.Left + pnlSearch.Width, pnlSearch.Top));
				te.Left = pnt.X;
				te.Top = pnt.Y;
			}

			te.Show();
		}

		void BtnDrawClick(object sender, EventArgs e)
		{
			// When the track overlay holds no routes, TrackList is emptied so the list matches
			// what the map shows.
			if (ovlTracks.Routes.Count == 0)
				TrackList.Clear();

			// Pressing the button while drawing switches draw mode off.
			if (drawMode)
			{
				stopDrawMode();
				return;
			}

			if (ovlTracks.Routes.Count == 0)
			{
				TrackList.Clear();
				if (ShowHowToTips)
					showWait("Ctrl-click  or  Ctrl-drag  to plot points", 5000);

				startDrawMode(true);
				return;
			}

			if (TrackList.Count > 0)
			{
				DialogResult dlgResult = infoBox.Display("Do you want to draw a new track or edit an existing track?",
														  "", "New track", DialogResult.Yes, "Existing track", DialogResult.No);

				if (dlgResult == DialogResult.Yes)
				{
					startDrawMode(true);
				}
				else
				{
					// Choosing the existing track starts drawing without creating a track, so
					// points go to the track at workTrackIndex.
					startDrawMode(false);
				}
				return;
			}

			// Reached when the overlay has routes but TrackList is empty; a new track is started.
			startDrawMode(true);
		}

		void startDrawMode(bool p_startNewTrack)
		{
			drawMode = true;
			// The pencil cursor is loaded from an embedded resource name.
			MainMapControl.Cursor = general.setCursor("velmelix.symbols.pencilCursor.cur");

			btnDraw.BackgroundImage = imgDrawOn;
			btnDraw.Invalidate();

			// Trackpoints are switched on while drawing.
			if (!ShowTrackpoints)
			{
				ShowTrackpoints = true;
			}

			if (p_startNewTrack)
				createNewTrack();
		}

		void stopDrawMode()
		{
			drawMode = false;
			MainMapControl.Cursor = Cursors.Arrow;

			btnDraw.BackgroundImage = imgDrawOff;
			btnDraw.Invalidate();

			// The draw-mode flags are reset even when workTrackIndex is out of range.
			extendTrackFromTrackStart = false;

			// An out-of-range index returns early, and the selected area is then left as it is.
			if (workTrackIndex < 0 || workTrackIndex >= TrackList.Count)
				return;

			// A track left with no points is removed and the index steps back one. For example, an
			// empty track at index 3 of four is removed and the index becomes 2; an empty track at
			// index 0 leaves the index at 0.
			if (TrackList[workTrackIndex].TrackPoints.Count == 0)
			{
				TrackList.RemoveAt(workTrackIndex);
				if (workTrackIndex > 0)
					workTrackIndex -= 1;
			}

			clearSelectedArea();
		}

		void createNewTrack()
		{
			List<TrackPoint> pts = new List<TrackPoint>();
			List<PointLatLng> listPointLatLng = new List<PointLatLng>();
			Track trk = new Track(listPointLatLng, "");

			trk.TrackPoints = pts;
			// The index is the list count before adding, so the new track is last and named after
			// its index. With two tracks present it gets index 2 and the name "Track 2".
			trk.Index = TrackList.Count;
			workTrackIndex = trk.Index;
			trk.Name = "Track " + workTrackIndex.ToString();

			trk.Description = "";
			trk.Length = 0;
			trk.Stroke = new Pen(DefaultTrackColor, 4);
			TrackList.Add(trk);

			// Undo and redo history start empty for the new track.
			undoStack.Clear();
			redoStack.Clear();

			updatePropertiesPanelActiveTrack(TrackList[TrackList.Count - 1]);
		}

		void updatePropertiesPanel()
		{
			if (TrackList.Count == 0)
				return;

			if (te == null)
				return;

			te.cmbTracks.Items.Clear();
			foreach (Track trk in TrackList)
			{
				te.cmbTracks.Items.Add(trk.Name);
			}

			// An index beyond the list falls back to the first track. A negative index leaves the
			// combo without a selection.
			if (workTrackIndex > TrackList.Count - 1)
				workTrackIndex = 0;

			int itemCount = te.cmbTracks.Items.Count;
			if ((itemCount > 0) && ((itemCount > workTrackIndex) && workTrackIndex >= 0))
				te.cmbTracks.SelectedIndex = workTrackIndex;

			te.cmbTracks.Refresh();
		}

		void updatePropertiesPanelActiveTrack(Track p_track)
		{
			Form f = Application.OpenForms["TrackEdit"];

			if (f != null)
			{
				te.UpdatePropertiesPanelActiveTrack(p_track);
				te.UpdateCmbTracks();
				te.setSelectedIndex(workTrackIndex);
			}
		}

		void optimizeTrack()
		{
			clearSelectedArea();

			// Only the track at workTrackIndex is processed. A track with no points returns after
			// the selection is cleared.
			aantPunten = TrackList[workTrackIndex].TrackPoints.Count;
			if (aantPunten == 0)
				return;

			// verwijder sporen om te laten zien wat er aan wijzigigen plaats vindt
			removeTrackpointsFromMap(workTrackIndex);
			MainMapControl.Invalidate();

			prevPunt = 0;
			bearingChange = 0;
			bearingChangeCumulative = 0;
			bearingPrevious = 0;
			bearingNow = 0;
			distanceFromPreviousPoint = 0;
			distanceInHistory = 0;

			int aantalPtsToShow = 0;
			TrackList[workTrackIndex].TrackPoints[0].status = "e"; // first end

			// Only interior points 1 to n-2 are walked, so a track with one or two points gets
			// only its first point marked. The status of the last point is not set here.
			for (int bp = 1; bp < aantPunten - 1; bp++)
			{
				distanceFromPreviousPoint = geoTools.geoDistance(TrackList[workTrackIndex].TrackPoints[bp - 1].Position,
																TrackList[workTrackIndex].TrackPoints[bp].Position, "m");
				distanceToNextPoint = geoTools.geoDistance(TrackList[workTrackIndex].TrackPoints[bp].Position,
															   TrackList[workTrackIndex].TrackPoints[bp + 1].Position, "m");
				distanceInHistory += distanceFromPreviousPoint;
				bearingNow = bearing(TrackList[workTrackIndex].TrackPoints[bp - 1].Position, TrackList[workTrackIndex].TrackPoints[bp].Position);
				bearingChange = bearingNow - bearingPrevious;
				bearingChangeCumulative += bearingChange;

				// When the summed bearing change exceeds maxDeviation, the previous point becomes
				// an end point and both accumulators restart.
				if (Math.Abs(bearingChangeCumulative) > maxDeviation)
				{
					TrackList[workTrackIndex].TrackPoints[prevPunt].status = "e"; // end
					distanceInHistory = 0;
					bearingChangeCumulative = 0;
				}
				else if (bp == 0 || bp == aantPunten - 1 || distanceInHistory >= maxDistance)
				{
					TrackList[workTrackIndex].TrackPoints[bp].status = "e"; // end
					distanceInHistory = 0;
				}
				else
				{
					TrackList[workTrackIndex].TrackPoints[bp].status = "i"; // intermediate point
				}

				bearingPrevious = bearingNow;
				prevPunt = bp;
				aantalPtsToShow += 1;
			}

			paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, true, true);
			updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
		}

		/// <summary>
		/// Returns Math.Atan of the longitude difference over the latitude difference, in radians
		/// between -π/2 and π/2, and stores both differences in the deltaX and deltaY fields. From
		/// (0,0) to (1,1) the result is atan(1) ≈ 0.785. Whenever either difference is zero, 0 is
		/// returned.
		/// </summary>
		double bearing(PointLatLng p_fromPoint, PointLatLng p_toPoint)
		{
			if (p_fromPoint.Lat == p_toPoint.Lat)
				deltaY = 0;
			else
				deltaY = p_toPoint.Lat - p_fromPoint.Lat;

			if (p_fromPoint.Lng == p_toPoint.Lng)
				deltaX = 0;
			else
				deltaX = p_toPoint.Lng - p_fromPoint.Lng;

			if (deltaX == 0 || deltaY == 0)
				return 0;

			return Math.Atan(deltaX / deltaY);
		}

		void ShowGradientsToolStripMenuItemClick(object sender, EventArgs e)
		{
			ShowGradients = !ShowGradients;

			showGradientsOnTrack(ShowGradients);
		}

		public void showGradientsOnTrack(bool p_showGrad)
		{
			// The menu check and the TrackEdit check box both follow the ShowGradients field, then
			// all tracks are repainted.
			showGradientsToolStripMenuItem.Checked = ShowGradients;

			Form f = Application.OpenForms["TrackEdit"];
			if (f != null)
			{
				te.chkShowGradients.Checked = ShowGradients;
				te.chkShowGradients.Refresh();
			}

			PaintAllTracks(true, workTrackIndex);
		}

		private void ShowTrackpointstoolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowTrackpoints = !ShowTrackpoints;

			ShowTrackpointsOnTracks(ShowTrackpoints);
		}

		public void ShowTrackpointsOnTracks(bool p_showPoints)
		{
			ShowTrackpointsToolStripMenuItem.Checked = p_showPoints;

			Form f = Application.OpenForms["TrackEdit"];

			if (f != null)
			{
				te.chkShowTrackpoints.Checked = ShowTrackpoints;
				te.chkShowTrackpoints.Refresh();
			}

			// In draw mode the trackpoint overlay is forced visible, whatever the setting.
			if (drawMode)
				ovlPointsOverTracks.IsVisibile = true;
			else
				ovlPointsOverTracks.IsVisibile = p_showPoints;
		}

		void UpdateElevationMenuItemClick(object sender, EventArgs e)
		{
			// Elevations are updated only when tracks exist.
			if (TrackList.Count > 0)
				elevationUpdate(true);
			else
				showWait("No tracks on the map", 3000);
		}

		void ContextMenuStrip1MouseLeave(object sender, EventArgs e)
		{
			// The context menu closes as soon as the pointer leaves it.
			contextMenuStrip1.Close();
		}

		void ShowHideFavouritesToolStripMenuItemClick(object sender, EventArgs e)
		{
			ShowCategories SHF = new ShowCategories();
			SHF.ShowDialog();
		}
    }
}
