/*
 * Handles waypoint editing and deletion, favourites-database menu actions, the route collection,
 * map positioning and the map magnifier. SetCurrentMapPosition, zoomMap and zoomFitMap are passed
 * as callbacks to tool windows so they can move or zoom the main map. Waypoints live in
 * WaypointList and are copied into the ovlWaypoints overlay by refreshWaypoints, which also
 * updates the waypoint button's number. Tab labels use a mouse-down/mouse-up pair with
 * tmrLongClick to detect a long click, and a map drag cancels that timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{
    public partial class MainForm
    {
		// MainMapControl menu actions


		void WaypointEditClick(object sender, EventArgs e)
		{
			Form f;

			// With no waypoints, the Hybrid Routing window, if open, is brought forward instead,
			// since its waypoints are edited there.
			if (WaypointList.Count == 0)
			{
				f = Application.OpenForms["hybridRouting"];
				if (f == null)
				{
					showWait("No waypoints on the map", 3000);
					return;
				}

				showWait("Edit Hybrid Routing waypoints \nfrom the Hybrid Routing window", 4000);
				f.Activate();
				return;
			}

			// Editing is modal, and the overlay is rebuilt from WaypointList after the dialog
			// closes.
			waypointsListEdit wpl = new waypointsListEdit();
			wpl.ShowDialog();

			refreshWaypoints();
		}

		private void DeleteWaypointClick(object sender, EventArgs e)
		{
			// SequenceNr is 1-based, so the list entry is at wpNr - 1.
			int wpNr = clickedWaypointMarker.SequenceNr;
			string wpCurveId = clickedWaypointMarker.CurveId;
			WaypointList.RemoveAt(wpNr - 1);


			// Every later waypoint is cloned and rebuilt with its new number and the deleted
			// waypoint's curve id. Deleting number 2 of 5 removes index 1, and the former numbers
			// 3 to 5 become 2 to 4.
			for (int i = wpNr - 1; i < WaypointList.Count; i++)
			{
				WayPoint wpTemp = (WayPoint)WaypointList[i].WaypointClone();

				// renumber indices and get new tooltips
				WayPoint wpTemp1 = geoTools.createNewWaypoint(wpTemp, (i + 1), wpCurveId);

				WaypointList[i] = wpTemp1;
			}

			refreshWaypoints();
		}

		private void refreshWaypoints()
		{
			// The overlay is cleared and refilled in list order, so marker order matches the
			// sequence numbers.
			ovlWaypoints.Markers.Clear();

			foreach (WayPoint wpt in WaypointList)
			{
				ovlWaypoints.Markers.Add(wpt);
			}

			setBtnWaypointBackBitmap();

			MainMapControl.Invalidate();
		}

		public void setBtnWaypointBackBitmap()
		{
			// The button shows the number the next waypoint will get, the count plus one: three
			// waypoints show "4".
			btnWaypoint1.BackgroundImage = MakeGraphic.txtBitmap("wptIcon", Math.Round((Decimal)WaypointList.Count + 1, 0).ToString());
		}

		private void CompressDatabaseToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Entry dates are corrected before the database is vacuumed.
			favouritesMaintenance.correctEntryDates();
			favouritesMaintenance.vacuumDb();
		}

		private void ToolStripMenuItemFavCatsClick(object sender, EventArgs e)
		{
			editFavCats pfc = new editFavCats();
			pfc.ShowDialog();

			// refresh the map
			db_manage.readFavourites(1, 0, -1);
		}

		private void GenerateWaypointsOnTrackToolStripMenuItemClick(object sender, EventArgs e)
		{
			// At least one route or track must be present on one of the six route and track
			// overlays.
			if (ovlRouteGoogle.Routes.Count == 0 && ovlRouteMapQuest.Routes.Count == 0 && ovlRouteMapQuestShortest.Routes.Count == 0
				&& ovlRouteORS.Routes.Count == 0 && ovlRouteGPXRoute.Routes.Count == 0 && ovlTracks.Routes.Count == 0)
			{
				showWait("No routes on the map", 3000);
				return;
			}

			generateWaypoints gw = new generateWaypoints();
			gw.showWps = showWaypoints;
			gw.Show();
		}


		// dummy: used as delegate in generateWaypoints
		private void showWaypoints()
		{ }

		private void AddRouteToRouteCollectionClick(object sender, EventArgs e)
		{
			// The currently selected route is added to the collection as it is.
			routeCollection.Add(selectedRoute);
		}

		private void ShowRoutesCollectionToolStripMenuItemClick(object sender, EventArgs e)
		{
			DialogResult dlgr = infoBox.Display("All other routes and tracks will be removed from the map", "Clear map", "Ok", "Cancel");

			if (dlgr != DialogResult.OK)
				return;

			GeoRoute route;
			// After confirmation, routes are cleared from every overlay, tracks included. The
			// collected routes are then added to the GPX route overlay, each as a new GeoRoute
			// built from its points and name.
			foreach (GMapOverlay ogl in MainMapControl.Overlays)
			{
				ogl.Routes.Clear();
			}

			ovlRouteGPXRoute.IsVisibile = true;
			route = new GeoRoute("");

			foreach (GeoRoute grt in routeCollection)
			{
				route = new GeoRoute(grt.Points, grt.Name);
				route.Stroke = new Pen(Color.YellowGreen, 3);
				ovlRouteGPXRoute.Routes.Add(new GeoRoute(route.Points, route.Name));
			}
			MainMapControl.Invalidate();
		}

		private void OpenWebsiteClick(object sender, EventArgs e)
		{
			InternetConnection.OpenLink("https://www.mapmaker.example/velmelix");
		}

		public void SetCurrentMapPosition(PointLatLng p_loc, double p_minZoom, bool p_toCenterLocation)
		{
			// goal: if the selected location is inside the
			//		 controls viewarea and not to be centered:
			//		do nothing

			if (!p_toCenterLocation && isInView(p_loc))
				return;

			// remember for undo:
			UndoSearchMapPosition.Push(MainMapControl.Position);

			// The control position and the cached MainMapPosition are both updated so they agree.
			MainMapControl.Position = p_loc;
			MainMapPosition = p_loc;

			// Zoom is only raised, never lowered. A zoom of 12 with a minimum of 15 becomes 15; a
			// zoom of 17 stays 17.
			if (MainMapControl.Zoom < p_minZoom)
			{
				MainMapControl.Zoom = p_minZoom;
				MainMapZoom = p_minZoom;
			}

			if (crossmapzzRunning)
			    cross4.PositionAllMaps(p_loc);
		}



		// tab functions use mousedown/up to enable longclick to open the window

		private void LblRoutingMouseDown(object sender, MouseEventArgs e)
		{
			// Records which tab a long press targets and starts the timer. Mouse-up stops the
			// timer and clears the name, so a press released before the timer ticks leaves no
			// target.
			longClickedControlName = "tabPageRouting";
			tmrLongClick.Start();
		}

		private void LblRoutingMouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}

		private void LblTracksMouseDown(object sender, MouseEventArgs e)
		{
			longClickedControlName = "tabPageTracks";
			tmrLongClick.Start();
		}

		private void LblTracksMouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}

		private void LblMarkersMouseDown(object sender, MouseEventArgs e)
		{
			longClickedControlName = "tabPageMap";
			tmrLongClick.Start();
		}

		private void LblMarkersMouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}


		// press/release must open/close only in response to a static map
		//		so if a drag operation is ongoing the drag takes priority
		// therefore the Longclick timer running must be stopped
		private void MainMapControlOnMapDrag()
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
			// The anchor direction line is refreshed only once no mouse button is held.
			if (Control.MouseButtons == MouseButtons.None)
				RefreshAnchorDirectionLine();
		}


		private void RefreshRoutes()
		{
			// Rebuilds the route for the current routing mode. Any value other than pedestrian,
			// bicycle or car does nothing.
			switch (currentRoutingMode)
			{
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

		/// <summary>
		/// Passed as a callback to the street-search window to set the map zoom.
		/// </summary>
		private void zoomMap(double p_zoom)
		{
			MainMapControl.Zoom = p_zoom;
		}

		/// <summary>
		/// Passed as a callback to fit and centre the map on the markers of the named overlay.
		/// </summary>
		private void zoomFitMap(string p_overlayId)
		{
			MainMapControl.ZoomAndCenterMarkers(p_overlayId);
		}

		private void BtnSearchPoisClick(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			// Any open form named searchPlaces is closed before a new search window is created
			// from the search box text.
			Form f = Application.OpenForms["searchPlaces"];
			if (f != null)
				f.Close();

			SearchGooglePois pois = new SearchGooglePois(cmbSearch.Text);
			pois.locatePlace = SetCurrentMapPosition;
			pois.zoomMap = zoomFitMap;
			pois.showMessage = showWait;
			pois.Show();
		}

		private void SavePoisClick(object sender, EventArgs e)
		{
			savePoisAsFavourites saver = new savePoisAsFavourites();
			saver.ShowDialog();
		}

		private void ShowMapAreaOrSelectionInGoogleEarthToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			// Network availability is checked before handing over to the Google Earth button
			// handler.
			PxbGoogleEarthClick(null, null);
		}

		private void PxbMagnifierClick(object sender, EventArgs e)
		{
			magnifyMapTo(MainMapControl.Position, 0, false);
		}

		/// <summary>
		/// Toggles magnification. The zoom in use is saved before switching to MapMagnifierZoom and
		/// restored when switching back. A positive delay blocks the calling thread before the zoom
		/// is restored. In both cases the map moves to p_position unless it is PointLatLng.Empty.
		/// </summary>
		private void magnifyMapTo(PointLatLng p_position, int p_delay, bool p_centerCursor)
		{
			// toggle map magnifier
			if (mapIsMagnified)
			{
				if (p_delay > 0)
					System.Threading.Thread.Sleep(p_delay);

				MainMapControl.Zoom = mapZoomOriginal;
				btnMapMagnifier.BackColor = Color.WhiteSmoke;
				mapIsMagnified = false;
			}
			else
			{
				mapZoomOriginal = MainMapControl.Zoom;
				MainMapControl.Zoom = MapMagnifierZoom;
				MainMapControl.Focus();
				btnMapMagnifier.BackColor = Color.FromArgb(240, 240, 0);
				mapIsMagnified = true;
				if (p_centerCursor)
					centerCursor();
			}

			// go to position if not empty
			if (p_position != PointLatLng.Empty)
			{
				MainMapControl.Position = p_position;
				MainMapPosition = p_position;
			}

			this.ActiveControl = MainMapControl;
		}

		// https://stackoverflow.com/questions/15426915/how-to-find-control-location-relative-to-screen
		private void centerCursor()
		{
			// Screen coordinates of the client area's corner, plus the map's offset and half its
			// size, give the map's centre on screen.
			int x = this.RectangleToScreen(this.ClientRectangle).Left + MainMapControl.Left + MainMapControl.Width / 2;
			int y = this.RectangleToScreen(this.ClientRectangle).Top + MainMapControl.Top + MainMapControl.Height / 2;

			Cursor.Position = new Point(x, y);
		}

		public static void setEmptyMapBackground(ref GMapControl p_control)
		{
			// Sets how empty tiles look when no map imagery is available: light grey fill and
			// border, a hint text, and no grid lines.
			p_control.EmptyTileColor = Color.LightGray;
			p_control.EmptyTileText = "No map available, are you connected to the internet?";
			p_control.EmptyTileBorders = new Pen(Color.LightGray);
			p_control.ShowTileGridLines = false;
		}
    }
}
