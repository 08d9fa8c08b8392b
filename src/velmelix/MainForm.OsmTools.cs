/*
 * Opens the OpenStreetMap tool windows and web pages for the current map view or the selected
 * area, and wires zoom, track refresh, track merge and map-object dialogs into the main form.
 * Before the Overpass, street-search or object-id window is created, closeOsmWindows runs, so a
 * new one replaces any of the three that is already open. Each window gets delegates such as
 * showWait and SetCurrentMapPosition so it can report messages and move the main map. Several
 * handlers first check the network and show a three-second notice when it is missing.
 */
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
    public partial class MainForm
    {
		/// <summary>
		/// Finds each tool window by its form name in Application.OpenForms, closes it, then
		/// disposes the matching field and sets it to null. The next handler can then create a
		/// fresh instance. A window whose form name differs is not found here and stays open.
		/// </summary>
		private void closeOsmWindows()
		{
			Form f = Application.OpenForms["Overpass"];
			if (f != null)
			{
				f.Close();
				f = null;
				ovp.Dispose();
				ovp = null;
			}

			Form g = Application.OpenForms["OsmStreets"];
			if (g != null)
			{
				g.Close();
				g = null;
				ovs.Dispose();
				ovs = null;
			}

			Form h = Application.OpenForms["OsmIds"];
			if (h != null)
			{
				h.Close();
				h = null;
				ids.Dispose();
				ids = null;
			}
		}

		/// <summary>
		/// Counts how many of the two corners of the selected area lie inside the visible map,
		/// giving 0, 1 or 2. For example, a selection running off the right edge has its top-left
		/// corner in view and its bottom-right corner outside, so the result is 1.
		/// </summary>
		int isSelectionInView()
		{
			int pointsInView = 0;
			PointLatLng loc1 = MainMapControl.SelectedArea.LocationTopLeft;
			PointLatLng loc2 = MainMapControl.SelectedArea.LocationRightBottom;

			if (isInView(loc1))
				pointsInView += 1;
			if (isInView(loc2))
				pointsInView += 1;

			return pointsInView;
		}

		/// <summary>
		/// Uses MainMapControl.viewArea to determine if the PointLatLng is within this area
		/// </summary>
		/// <param name="p_point"></param>
		/// <returns></returns>
		public bool isInView(PointLatLng p_point)
		{
			// Delegates to RectLatLng.Contains on the control's current ViewArea, so the answer
			// follows the map's latest pan and zoom.
			if (MainMapControl.ViewArea.Contains(p_point))
				return true;

			return false;
		}

		private void MainMapControl_Resize(object sender, EventArgs e)
		{
			// Caches the visible area. Also stores the map's centre in screen coordinates: half
			// the map's width and height are added to its left and top in client coordinates, then
			// PointToScreen converts the result.
			MainMapViewArea = MainMapControl.ViewArea;
			MainMapCenterPoint = this.PointToScreen(new Point(MainMapControl.Left + MainMapControl.Width / 2,
																MainMapControl.Top + MainMapControl.Height / 2));
		}


		private void exploreOsmData_Click(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			// The user's selected area takes precedence. The whole visible map is queried only
			// when nothing is selected.
			RectLatLng viewArea;
			if (MainMapControl.SelectedArea == RectLatLng.Empty)
				viewArea = MainMapControl.ViewArea;
			else
				viewArea = MainMapControl.SelectedArea;

			closeOsmWindows();

			ovp = new Overpass("osm", viewArea);
			ovp.showMessage = showWait;
			ovp.locatePlace = SetCurrentMapPosition;
			// Places the window 200 pixels in from the map's right edge and level with the map's
			// top. Its size is capped at 500 pixels wide and at the map's height.
			ovp.Left = this.PointToScreen(new Point(MainMapControl.Right - 200, 0)).X;
			ovp.Top = this.PointToScreen(new Point(0, MainMapControl.Top)).Y;
			ovp.MaximumSize = new Size(500, MainMapControl.Height);

			ovp.Show();
		}

		private void searchStreetsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			RectLatLng viewArea;
			if (MainMapControl.SelectedArea == RectLatLng.Empty)
				viewArea = MainMapControl.ViewArea;
			else
				viewArea = MainMapControl.SelectedArea;

			closeOsmWindows();
			ovs = new OsmStreets("addr", viewArea);
			ovs.showMessage = showWait;
			ovs.locatePlace = SetCurrentMapPosition;
			// Besides the message and locate callbacks, the street window can set the zoom and fit
			// the map to an overlay through zoomMap and zoomFitMap.
			ovs.zoomMap = zoomMap;
			ovs.zoomFitMap = zoomFitMap;
			ovs.Left = this.PointToScreen(new Point(MainMapControl.Right, 0)).X;
			ovs.Top = this.PointToScreen(new Point(0, pnlSearch.Top)).Y;

			ovs.Show();
		}

		private void gotoOsmObject_Click(object sender, EventArgs e)
		{
			// No network check or area is needed before the object-id window opens.
			closeOsmWindows();
			ids = new OsmIds();
			ids.showMessage = showWait;
			ids.locatePlace = SetCurrentMapPosition;
			ids.Left = this.PointToScreen(new Point(MainMapControl.Right, 0)).X;
			ids.Top = this.PointToScreen(new Point(0, pnlSearch.Top)).Y;
			ids.Show();
		}

		private void openKeepRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PointLatLng center;
			// The centre is the middle of the selection when there is one, otherwise the map's
			// current position.
			if (MainMapControl.SelectedArea.IsEmpty)
				center = MainMapControl.Position;
			else
				center = MainMapControl.SelectedArea.LocationMiddle;

			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			// The zoom passed to the KeepRight map is at least 16. A map zoom of 14 sends "16"; a
			// zoom of 18 sends "18".
			string selZm = Math.Max(16, MainMapZoom).ToString();
			string selLt = general.MakeWebStringFromDouble(center.Lat);
			string selLg = general.MakeWebStringFromDouble(center.Lng);

			string selLy = "&layers=B0T";
			string selIg = "&show_ign=1&show_tmpign=1";

			string url = "?zoom=" + selZm + "&lat=" + selLt + "&lon=" + selLg + selLy + selIg;
			InternetConnection.OpenLink("https://www.keepright.at/report_map.php" + url);
		}

		private void openTagFinderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			InternetConnection.OpenLink("https://tagfinder.osm.ch/");
		}


		private void editOpenStreetMapWithIDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The iD editor link requires a selection, because its middle becomes the editor's map
			// centre.
			if (MainMapControl.SelectedArea.IsEmpty)
			{
				infoBox.Display("Select an area of the map, please", "Cannot edit OSM");
				return;
			}

			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			string selZm = Math.Max(19, MainMapZoom).ToString();
			string selLt = general.MakeWebStringFromDouble(MainMapControl.SelectedArea.LocationMiddle.Lat);
			string selLg = general.MakeWebStringFromDouble(MainMapControl.SelectedArea.LocationMiddle.Lng);

			// Builds the zoom/lat/lon fragment that follows "#map=", with zoom at least 19. A map
			// zoom of 17 therefore gives "19/" followed by the latitude and longitude.
			selZm = selZm + "/" + selLt + "/" + selLg;

			string url = "https://www.openstreetmap.org/edit?editor=id#map=" + selZm;
			InternetConnection.OpenLink(url);
		}


		private void editOpenStreetMapWithJOSMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			editWithJosm();
		}

		private void saveOsmObjects_Click(object sender, EventArgs e)
		{
			saveOsmMarkersAsFavourites saver = new saveOsmMarkersAsFavourites();
			saver.ShowDialog();
		}

		private void ClearOsmObjects_Click(object sender, EventArgs e)
		{
			// Clears the OSM marker list together with the node, way, relation and accent overlays
			// so the list and the map stay in step.
			OsmMarkerList.Clear();
			ovlOsmNodes.Clear();
			ovlOsmWays.Clear();
			ovlOsmRelations.Clear();
			ovlAccentMarker.Clear();
		}

		private void MainForm_Move(object sender, EventArgs e)
		{
			// Records the form's position and size on every move.
			mainformLeft = this.Left;
			mainformTop = this.Top;
			mainformWidth = this.Width;
			mainformHeight = this.Height;
		}

		private void setScreenSize()
		{
			ScreenSize = Screen.PrimaryScreen.WorkingArea;
		}

		// https://stackoverflow.com/questions/9247706/move-position-on-the-screen-with-arrows
		// zooms both zoombar and main map
		private void zoomMainMap(double p_zoom)
		{
			// Sets both the map and the zoom bar to the same value so they stay in agreement.
			MainMapControl.Zoom = p_zoom;
			zoomControl1.ZoomValue = p_zoom;
		}

		private void ZoomControl1_PropertyChanged(object sender, EventArgs e)
		{
			zoomMainMap(zoomControl1.ZoomValue);
		}

		private void saveRelationsAsTrackOrPolygons_Click(object sender, EventArgs e)
		{
			glueRelationWays gr = new glueRelationWays();
			gr.Show();
		}

		public void RefreshTrackEditFormContents()
		{
			// Refreshes the track combo only when a form named TrackEdit is open; the te field is
			// used for the call.
			Form f = Application.OpenForms["TrackEdit"];
			if (f != null)
			{
				te.UpdateCmbTracks();
			}
		}

		public void refreshTracks()
		{
			// Does nothing when there are no tracks. Otherwise it repaints all tracks, reloads the
			// TrackEdit combo and shows that form.
			if (TrackList.Count > 0)
			{
				PaintAllTracks(true, 0);
				updatePropertiesPanel();
				OpenTrackEditForm();
			}
		}

		private void mergeTracks_Click(object sender, EventArgs e)
		{
			// At least two tracks are required before the merge window opens.
			if (TrackList.Count < 2)
			{
				showWait("There are less than 2 tracks on the map", 4000);
				return;
			}

			Merge2tracks merge2Tracks = new Merge2tracks();
			// The merge window calls back through mergeActions with a command string.
			merge2Tracks.DoSomething = mergeActions;
			merge2Tracks.Left = this.Right - merge2Tracks.Width;
			merge2Tracks.Top = this.Top + 40;
			merge2Tracks.Show();
		}

		public void mergeActions(string p_action)
		{
			// Only "refreshTracks" and "unlockTracks" act. Any other string is ignored. The unlock
			// case calls the lock button handler with null sender and arguments.
			switch (p_action)
			{
				case "refreshTracks":
					refreshTracks();
					break;
				case "unlockTracks":
					BtnTrackLockClick(null, null);
					break;
			}
		}

		private void refreshDirtyTracks()
		{
			// Repaints only when the dirty flag is set and at least one track exists. With no
			// tracks the flag stays set until a later call finds tracks.
			if (!MapControlTracksDirty)
				return;

			if (TrackList.Count == 0)
				return;

			PaintAllTracks(true, 0);
			MapControlTracksDirty = false;
		}

		private void addNewObjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Drawing is stopped first so a track being drawn is settled before the modal
			// conversion dialog opens.
			stopDrawMode();
			if (TrackList.Count == 0)
			{
				showWait("No tracks on the map to add", 3000);
				return;
			}
			ConvertTracksToMapObjects conv2favs = new ConvertTracksToMapObjects();
			conv2favs.Left = this.PointToScreen(new Point(MainMapControl.Right - 40, 0)).X;
			conv2favs.Top = this.PointToScreen(new Point(0, MainMapControl.Top)).Y;
			conv2favs.ShowDialog();
		}

		private void editMapObjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			stopDrawMode();
			if (MapObjectList.Count == 0)
			{
				showWait("No (visible) map objects found", 3000);
				return;
			}
			// The editor is kept in the em field. It can move the map to an object and repaint
			// tracks through the delegates set below.
			em = new editMapObject();
			em.Left = this.PointToScreen(new Point(MainMapControl.Right - 10, 0)).X;
			em.Top = this.PointToScreen(new Point(0, MainMapControl.Top)).Y;
			em.gotoObject = SetCurrentMapPosition;
			em.updateTracks = PaintAllTracks;
			em.Show();
		}
    }
}
