/*
 * Persists the main window's settings to an INI file, handles the closing sequence, and supplies
 * helpers for map selection, printing size, status messages, route overlays and background
 * lookups. When the form closes, all settings are written first and the linked "Crossmapzz" window
 * is saved and closed; after that the user is asked in turn about each kind of unsaved data. The
 * selection helpers convert the map's selected lat/lon rectangle into screen pixels and cache them
 * in shared fields (selLeftPix, selTopPix, selWidthPix, selHeightPix). calculateDpi and
 * adaptOrientation read those cached fields, so calculateSelectionPix must run before them.
 * Elevation and address lookups pack their arguments into tuples for background workers and start
 * a wait timer while those workers run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Threading;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using ValteLor;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using static System.Windows.Forms.DataFormats;
using fenteno;


namespace velmelix
{
	public partial class MainForm : System.Windows.Forms.Form


	{

		#region save and close

		/// <summary>
		/// Writes every persisted setting as a section/key/value entry through the inifile wrapper,
		/// then flushes and closes it. Any exception is caught and shown as a message box, and the
		/// remaining writes, Flush and Close are skipped.
		/// </summary>
		private void saveSettings() {
			try
			{
				inifile settingsFile = new inifile(Program.Velmelix_iniFile);

				settingsFile.WriteValue("misc", "latestUpdate", latestUpdate.ToString());
				
				// Geometry is stored only in the Normal state, so a maximized or minimized window
				// does not overwrite the last restored size and position.
				if (this.WindowState == FormWindowState.Normal)
				{
					settingsFile.WriteValue("window", "windowLeft", this.Left.ToString());
					settingsFile.WriteValue("window", "windowTop", this.Top.ToString());
					settingsFile.WriteValue("window", "windowWidth", this.Width.ToString());
					settingsFile.WriteValue("window", "windowHeight", this.Height.ToString());
				}
				// Latitude and longitude go through general.MakeWebStringFromDouble instead of
				// ToString, unlike most numeric settings here.
				settingsFile.WriteValue("map", "lat", general.MakeWebStringFromDouble(MainMapControl.Position.Lat));
				settingsFile.WriteValue("map", "lon", general.MakeWebStringFromDouble(MainMapControl.Position.Lng));
				settingsFile.WriteValue("map", "zoom", MainMapControl.Zoom.ToString());
				settingsFile.WriteValue("map", "markerSize", markerSize.ToString());
				settingsFile.WriteValue("misc", "pictureSize", pictureSize.ToString());

				settingsFile.WriteValue("misc", "mapfolder", imagesFolder);
				settingsFile.WriteValue("misc", "picturefolder", favouritesFolder);
				settingsFile.WriteValue("misc", "GPXfolder", tracksFolder);

				settingsFile.WriteValue("misc", "UseLastImagesFolder", UseLastImagesFolder.ToString());
				settingsFile.WriteValue("misc", "UseLastFavouritesFolder", UseLastFavouritesFolder.ToString());
				settingsFile.WriteValue("misc", "UseLastTracksFolder", UseLastTracksFolder.ToString());

				settingsFile.WriteValue("printing", "pageOrientation", pageOrientation.ToString());

				settingsFile.WriteValue("map", "mapProvider", MapProviderIndex.ToString());
				settingsFile.WriteValue("map", "magnifierZoom", MapMagnifierZoom.ToString());

				settingsFile.WriteValue("map", "quickMap1", quickmap1.ToString());
				settingsFile.WriteValue("map", "quickMap2", quickmap2.ToString());
				settingsFile.WriteValue("map", "quickMap3", quickmap3.ToString());
				settingsFile.WriteValue("map", "quickMap4", quickmap4.ToString());

				settingsFile.WriteValue("printing", "marginL", marginLtxt);
				settingsFile.WriteValue("printing", "marginR", marginRtxt);
				settingsFile.WriteValue("printing", "marginT", marginTtxt);
				settingsFile.WriteValue("printing", "marginB", marginBtxt);
				settingsFile.WriteValue("printing", "marginsSameSize", marginsSameSize.ToString());
				settingsFile.WriteValue("printing", "paperSource", paperSource.ToString());

				settingsFile.WriteValue("window", "startMaximized", startMaximized.ToString());
				settingsFile.WriteValue("misc", "showEarthButton", showEarthButton.ToString());
				settingsFile.WriteValue("map", "autoZoomToSelection", autoZoomToSelection.ToString());
				settingsFile.WriteValue("map", "autoZoomToRoute", autoZoomToRoute.ToString());
				settingsFile.WriteValue("misc", "showTips", showTips.ToString());
				settingsFile.WriteValue("misc", "ShowWaypointToolTips", ShowWaypointToolTips.ToString());

				settingsFile.WriteValue("streetview", "StreetviewStartOnTop", StreetviewStartOnTop.ToString());
				settingsFile.WriteValue("streetview", "StreetviewShowFavourites", StreetviewShowFavourites.ToString());
				settingsFile.WriteValue("streetview", "StreetviewMapFollowsCamera", StreetviewMapFollowsCamera.ToString());
				settingsFile.WriteValue("streetview", "StreetviewShowAddress", StreetviewShowAddress.ToString());

				settingsFile.WriteValue("map", "showFavourites", showFavourites.ToString());
				settingsFile.WriteValue("misc", "autoRetrieveElevation", autoRetrieveElevation.ToString());
				settingsFile.WriteValue("misc", "ShowGradients", ShowGradients.ToString());
				settingsFile.WriteValue("misc", "ShowTrackpoints", ShowTrackpoints.ToString());
				settingsFile.WriteValue("misc", "confirmTrackClose", confirmCloseIfUnsavedData.ToString());

				settingsFile.WriteValue("routing", "useRoutingMapQuestPed", useRoutingMapQuestPed.ToString());
				settingsFile.WriteValue("routing", "useRoutingMapQuestBic", useRoutingMapQuestBic.ToString());
				settingsFile.WriteValue("routing", "useRoutingMapQuestCar", useRoutingMapQuestCar.ToString());
				settingsFile.WriteValue("routing", "useRoutingMapQuestCarShortest", useRoutingMapQuestCarShortest.ToString());
				settingsFile.WriteValue("routing", "keyMapQuestRouting", KeyMapQuestRouting);

				settingsFile.WriteValue("routing", "keyORSRouting", KeyORSRouting);

				settingsFile.WriteValue("routing", "useRoutingGooglePed", useRoutingGooglePed.ToString());
				settingsFile.WriteValue("routing", "useRoutingGoogleBic", useRoutingGoogleBic.ToString());
				settingsFile.WriteValue("routing", "useRoutingGoogleCar", useRoutingGoogleCar.ToString());
				settingsFile.WriteValue("routing", "useRoutingORSPed", useRoutingORSPed.ToString());
				settingsFile.WriteValue("routing", "useRoutingORSBic", useRoutingORSBic.ToString());
				settingsFile.WriteValue("routing", "useRoutingORSCar", useRoutingORSCar.ToString());
				settingsFile.WriteValue("map", "zoomToMouse", zoomToMouse.ToString());
				settingsFile.WriteValue("misc", "lengthUnit", LengthUnit);

				// A route or colour marker that is not currently on its overlay is saved with
				// empty coordinates. This clears any coordinates left from an earlier session
				// instead of keeping them.
				if (ovlRouteMarkers.Markers.Contains(markRouteA))
				{
					settingsFile.WriteValue("markers", "markA_Lat", general.MakeWebStringFromDouble(markRouteA.Position.Lat));
					settingsFile.WriteValue("markers", "markA_Lon", general.MakeWebStringFromDouble(markRouteA.Position.Lng));
				}
				else
				{
					settingsFile.WriteValue("markers", "markA_Lat", "");
					settingsFile.WriteValue("markers", "markA_Lon", "");
				}

				if (ovlRouteMarkers.Markers.Contains(markRouteB))
				{
					settingsFile.WriteValue("markers", "markB_Lat", general.MakeWebStringFromDouble(markRouteB.Position.Lat));
					settingsFile.WriteValue("markers", "markB_Lon", general.MakeWebStringFromDouble(markRouteB.Position.Lng));
				}
				else
				{
					settingsFile.WriteValue("markers", "markB_Lat", "");
					settingsFile.WriteValue("markers", "markB_Lon", "");
				}

				if (ovlMapMarkers.Markers.Contains(markRood))
				{
					settingsFile.WriteValue("markers", "markRed_Lat", general.MakeWebStringFromDouble(markRood.Position.Lat));
					settingsFile.WriteValue("markers", "markRed_Lon", general.MakeWebStringFromDouble(markRood.Position.Lng));
				}
				else
				{
					settingsFile.WriteValue("markers", "markRed_Lat", "");
					settingsFile.WriteValue("markers", "markRed_Lon", "");
				}

				if (ovlMapMarkers.Markers.Contains(markGeel))
				{
					settingsFile.WriteValue("markers", "markYellow_Lat", general.MakeWebStringFromDouble(markGeel.Position.Lat));
					settingsFile.WriteValue("markers", "markYellow_Lon", general.MakeWebStringFromDouble(markGeel.Position.Lng));
				}
				else
				{
					settingsFile.WriteValue("markers", "markYellow_Lat", "");
					settingsFile.WriteValue("markers", "markYellow_Lon", "");
				}

				if (ovlMapMarkers.Markers.Contains(markBlauw))
				{
					settingsFile.WriteValue("markers", "markBlue_Lat", general.MakeWebStringFromDouble(markBlauw.Position.Lat));
					settingsFile.WriteValue("markers", "markBlue_Lon", general.MakeWebStringFromDouble(markBlauw.Position.Lng));
				}
				else
				{
					settingsFile.WriteValue("markers", "markBlue_Lat", "");
					settingsFile.WriteValue("markers", "markBlue_Lon", "");
				}

				if (ovlMapMarkers.Markers.Contains(markGroen))
				{
					settingsFile.WriteValue("markers", "markGreen_Lat", general.MakeWebStringFromDouble(markGroen.Position.Lat));
					settingsFile.WriteValue("markers", "markGreen_Lon", general.MakeWebStringFromDouble(markGroen.Position.Lng));
				}
				else
				{
					settingsFile.WriteValue("markers", "markGreen_Lat", "");
					settingsFile.WriteValue("markers", "markGreen_Lon", "");
				}

				settingsFile.WriteValue("misc", "runCrossmapzz", crossmapzzRunning.ToString());
				settingsFile.WriteValue("misc", "showSearchPanel", pnlSearch.Visible.ToString());
				settingsFile.WriteValue("misc", "showRoutingPanel", pnlRouting.Visible.ToString());
				settingsFile.WriteValue("misc", "showMarkersPanel", pnlMarkers.Visible.ToString());
				settingsFile.WriteValue("misc", "showTracksPanel", pnlTracks.Visible.ToString());
				settingsFile.WriteValue("misc", "showFavouritesPanel", pnlFavourites.Visible.ToString());

				settingsFile.WriteValue("streetview", "WindowLeft", streetviewWindowLeft.ToString());
				settingsFile.WriteValue("streetview", "WindowTop", streetviewWindowTop.ToString());
				settingsFile.WriteValue("streetview", "WindowWidth", streetviewWindowWidth.ToString());
				settingsFile.WriteValue("streetview", "WindowHeight", streetviewWindowHeight.ToString());
				settingsFile.WriteValue("streetview", "StreetviewShowGrid", StreetviewShowGrid.ToString());
				
				settingsFile.WriteValue("favourites", "showFavTipCategory", showFavTipCategory.ToString());
				settingsFile.WriteValue("favourites", "showFavTipDescription", showFavTipDescription.ToString());
				settingsFile.WriteValue("favourites", "showFavTipAddress", showFavTipAddress.ToString());
				settingsFile.WriteValue("favourites", "showFavTipElevation", showFavTipElevation.ToString());
				settingsFile.WriteValue("favourites", "showFavTipLink", showFavTipLink.ToString());
				settingsFile.WriteValue("favourites", "showFavTipLocation", showFavTipLocation.ToString());
				settingsFile.WriteValue("favourites", "showInfoLabels", showInfoLabels.ToString());

				// Indexes 0 to 5 are read directly, so the search combo must hold at least six
				// items. With fewer, an ArgumentOutOfRangeException lands in the catch block and
				// the settings after this point are not written.
				settingsFile.WriteValue("map", "searchText1", cmbSearch.Items[0].ToString());
				settingsFile.WriteValue("map", "searchText2", cmbSearch.Items[1].ToString());
				settingsFile.WriteValue("map", "searchText3", cmbSearch.Items[2].ToString());
				settingsFile.WriteValue("map", "searchText4", cmbSearch.Items[3].ToString());
				settingsFile.WriteValue("map", "searchText5", cmbSearch.Items[4].ToString());
				settingsFile.WriteValue("map", "searchText6", cmbSearch.Items[5].ToString());
				
				settingsFile.WriteValue("misc", "josmFolder", josmInstallFolder);

				settingsFile.WriteValue("map", "defaultMarkerColor", general.makeHtmlFromColor(defaultMarkerColor, false));
				settingsFile.WriteValue("map", "defaultMarkerColor2", general.makeHtmlFromColor(defaultMarkerColor2, false));
				settingsFile.WriteValue("map", "DefaultTrackColor", general.makeHtmlFromColor(DefaultTrackColor, false));
				settingsFile.WriteValue("misc", "ShowTagInfoBox", ShowTagInfoBox.ToString());
				settingsFile.WriteValue("misc", "ShowTagInfoBoxAuto", ShowTagInfoBoxAuto.ToString());

				settingsFile.WriteValue("misc", "ShowOsmCenterOnWays", ShowOsmCenterOnWays.ToString());
				settingsFile.WriteValue("misc", "CheckForUpdate", CheckForUpdate.ToString());
				settingsFile.WriteValue("map", "PolylineStrokeWidth", PolylineStrokeWidth.ToString());
				settingsFile.WriteValue("map", "PolygonStrokeWidth", PolygonStrokeWidth.ToString());
				settingsFile.WriteValue("map", "PolygonFillTransparency", PolygonFillTransparency.ToString());
				settingsFile.WriteValue("misc", "ShowObjectTips", ShowObjectTips.ToString());
				settingsFile.WriteValue("map", "ShowDegreesGrid", ShowDegreesGrid.ToString());
				settingsFile.WriteValue("misc", "ShowHowToTips", ShowHowToTips.ToString());
				settingsFile.WriteValue("misc", "ActivateWindowOnMouseHover", ActivateWindowOnMouseHover.ToString());
				settingsFile.WriteValue("map", "ShowScaleRuler", ShowScaleRuler.ToString());
				settingsFile.WriteValue("misc", "UseCompatibilityMode", UseCompatibilityMode.ToString());
				settingsFile.WriteValue("map", "KeepMapOnTop", KeepMapOnTop.ToString());
				settingsFile.WriteValue("map", "MapCenterMarkerType", MapCenterMarkerStyle.ToString());
				settingsFile.WriteValue("map", "MapCenterMarkerSize", MapCenterMarkerSize.ToString());
				settingsFile.WriteValue("map", "MapCenterMarkerLineWidth", MapCenterMarkerLineWidth.ToString());
				settingsFile.WriteValue("map", "MapCenterMarkerColor", general.makeHtmlFromColor(MapCenterMarkerColor, true));

				// Flush is called before Close so that the buffered values reach the file.
				settingsFile.Flush();
				settingsFile.Close();
				settingsFile = null;
			}
			catch (Exception ex)
			{
				ValteLor.infoBox.Display("Error MF1393: Could no write settings: " + ex.Message);
			}
		}


		/// <summary>
		/// Does nothing unless the autoZoomToSelection option is on. Otherwise it fits the map to
		/// the selected rectangle and caps the zoom at 20, so a very small selection cannot zoom in
		/// past that level.
		/// </summary>
		private void zoomToSelection(){
			if (!autoZoomToSelection) return;
			// Refreshes the cached pixel fields; calling it here keeps them current for later
			// printing or saving.
			calculateSelectionPix();
			
			if (MainMapControl.SelectedArea.IsEmpty) return;

			RectLatLng r = new RectLatLng(MainMapControl.SelectedArea.LocationTopLeft, MainMapControl.SelectedArea.Size);
			MainMapControl.SetZoomToFitRect(r);
			
			if (MainMapControl.Zoom > 20) MainMapControl.Zoom = 20;
		}
		
		//Rectangle selected
		private void calculateSelectionPix()
		{
			RectLatLng r = MainMapControl.SelectedArea;
			
			if (r.IsEmpty)
			{
				selLeftPix = 8 + this.Left + MainMapControl.Left;
				selTopPix = 54 + this.Top + MainMapControl.Top;
				selWidthPix = MainMapControl.Width;
				selHeightPix = MainMapControl.Height;
				return;
			}

			int thisLeft = this.Location.X;
			int thisTop = this.Location.Y;
			int borderLeft = 11;
			int borderTop = 33;
			int mapLeft = MainMapControl.Left;
			int mapTop = MainMapControl.Top;
			PointLatLng pTopLeft = MainMapControl.SelectedArea.LocationTopLeft;
			PointLatLng pRightBottom = MainMapControl.SelectedArea.LocationRightBottom;
			GMap.NET.GPoint pixTopLeft = MainMapControl.FromLatLngToLocal(pTopLeft);
			GMap.NET.GPoint pixRightBottom = MainMapControl.FromLatLngToLocal(pRightBottom);

			int itmp1 = (int)pixTopLeft.X;
			int itmp2 = (int)pixTopLeft.Y;
			selLeftPix = thisLeft + borderLeft + mapLeft + itmp1;
			selTopPix = thisTop + borderTop + mapTop + itmp2;
			// The corner points are converted to local pixels again here rather than reusing
			// pixTopLeft. Convert.ToInt32 rounds the differences to the nearest integer.
			selWidthPix = Convert.ToInt32(MainMapControl.FromLatLngToLocal(pRightBottom).X - MainMapControl.FromLatLngToLocal(pTopLeft).X - 4);
			selHeightPix = Convert.ToInt32(MainMapControl.FromLatLngToLocal(pRightBottom).Y - MainMapControl.FromLatLngToLocal(pTopLeft).Y - 4);
		}

		/// <summary>
		/// Takes a snapshot of the whole map control and stamps the map provider's name in its
		/// top-right corner. It then opens the save dialog, passing the snapshot and the centre of
		/// the selection, or the map position when nothing is selected. Success is never set to
		/// false, so the method returns true whenever it returns.
		/// </summary>
		private bool writeMap()
		{
			// Both calls update shared fields (the selection pixels, then dpi) before the image is
			// built.
			calculateSelectionPix();
			calculateDpi();
			bool Success = true;

			Point picPoint;
			Rectangle picRect;
			PointLatLng centerLocation;

			if (MainMapControl.SelectedArea.IsEmpty)
			{
				picPoint = new Point(selLeftPix, selTopPix - 30); ;
				picRect = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix + 6);
				centerLocation = MainMapControl.Position;
			}
			else
			{
				picPoint = new Point(selLeftPix, selTopPix);
				picRect = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix);
				centerLocation = MainMapControl.SelectedArea.LocationMiddle;
			}

			// ToImage captures the full control, not just the selected rectangle.
			Bitmap tmpBitmap = (Bitmap)MainMapControl.ToImage();
			
			// Add map provider name to image
			Graphics g = Graphics.FromImage(tmpBitmap);
			
			string txt = MainMapControl.MapProvider.Name;
			FontFamily f = new FontFamily(GenericFontFamilies.SansSerif);
			Font fnt = new Font(f, (float)(9.0), FontStyle.Regular);
			Size s = TextRenderer.MeasureText(txt, fnt);
			// The white fill uses alpha 144 out of 255, so the map still shows faintly behind the
			// provider name.
			Brush brush = new SolidBrush(Color.FromArgb(144, Color.White));
			// The label box is placed 10 pixels to the left of the image's right edge and 4 pixels
			// from the top, and is 4 pixels larger than the measured text. DrawString then indents
			// the text by 2 pixels inside the box.
			RectangleF r = new Rectangle(tmpBitmap.Width - s.Width - 10, 4, s.Width + 4, s.Height + 4);

			g.FillRectangle(brush, r);
			g.DrawString(txt, fnt, Brushes.Black, new PointF(r.X + 2, r.Y + 2));
			
			// Show map with provider name in streetview
			streetviewSavePicture ssp = new streetviewSavePicture(tmpBitmap, "", centerLocation, "www.mapmaker.example/velmelix");
			ssp.ShowDialog();
			return Success;
		}



		/// <summary>
		/// Sets dpi to the larger of the horizontal and vertical ratios between the selection's
		/// pixel size and the printable page size. Because the larger ratio is used, the selection
		/// fits the page in both directions. It reads selWidthPix and selHeightPix, so
		/// calculateSelectionPix must have run first.
		/// </summary>
		public void calculateDpi()
		{
			// Based on landscape orientation
			int width, height;
			// Despite the names, these are A4 landscape dimensions in hundredths of an inch (297
			// mm by 210 mm). The margins are subtracted in the same units.
			double A4landscapeWidthInch = 1169.291338582677;
			double A4landscapeHeightInch = 826.771653543307;

			// Allow for orientation
			if (pageOrientation == 2)
			{
				int h = Convert.ToInt32(A4landscapeWidthInch - marginL - marginR);
				// This uses integer division. For example, with selWidthPix 1000 and left and
				// right margins of 50 each, h is 1069 and width is 100*1000/1069 = 93.
				width = Convert.ToInt32(100 * selWidthPix / h);
				int v = Convert.ToInt32(A4landscapeHeightInch - marginT - marginB);
				height = Convert.ToInt32(100 * selHeightPix / v);
			}
			else
			{
				int h = Convert.ToInt32(A4landscapeHeightInch - marginL - marginR);
				width = Convert.ToInt32(100 * selWidthPix / h);
				int v = Convert.ToInt32(A4landscapeWidthInch - marginT - marginB);
				height = Convert.ToInt32(100 * selHeightPix / v);
			}

			if (width > height) dpi = width;
			else dpi = height;
		}



		/// <summary>
		/// Copies the new zoom to the zoom slider and the cached MainMapZoom and MainMapViewArea
		/// fields. It also pushes the zoom to the Crossmapzz window when that window is open, then
		/// refreshes the cached centre values.
		/// </summary>
		private void GMapControl1OnMapZoomChanged()
		{
			zoomControl1.ZoomValue = MainMapControl.Zoom;
			MainMapZoom = MainMapControl.Zoom;
			MainMapViewArea = MainMapControl.ViewArea;

			// If "Crossmapzz" is running, make the situational map follow
			if (crossmapzzRunning)
			{
				cross4.syncSlaveZooms(MainMapControl.Zoom);
				cross4.mainMapZoom = MainMapControl.Zoom;				//Keep slave map zoom in sync
			}

			refreshMapPosition();
		}




		/// <summary>
		/// Saves settings and closes Crossmapzz before any prompt. As a result, both have already
		/// happened even if the user then cancels the close. Each unsaved-data check prompts on its
		/// own. Choosing Cancel sets e.Cancel, but the remaining prompts are still shown.
		/// </summary>
		void MainFormFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			saveSettings();

			if (crossmapzzRunning){
				cross4.saveSettings();
				cross4.Close();
			}
				
			// Check if there's unsaved data

			if (confirmCloseIfUnsavedData)
			{
				if (ovlWaypoints.Markers.Count > 0)
				{
					DialogResult dr = infoBox.Display("Do you want to save the waypoints?", "Unsaved data", "Yes", "No", "Cancel", 3);
					
					if (dr == DialogResult.Yes) SaveWaypointsClick(null, null);
					if (dr == DialogResult.Cancel) e.Cancel = true;
				}

				// A track prompt needs a valid work track index, a non-empty track list and at
				// least one route drawn on the track overlay.
				if (workTrackIndex >= 0 && TrackList.Count > 0 && ovlTracks.Routes.Count > 0)
				{
					DialogResult dr = infoBox.Display("Do you want to save the current track?", "Unsaved data", "Yes", "No", "Cancel", 3);
					
					if (dr == DialogResult.Yes)
					{
						exportTracks et = new exportTracks();
						et.ShowDialog();
					}

					if (dr == DialogResult.Cancel) e.Cancel = true;
				}

				if (HrMain.SegmentCount > 0){
					DialogResult dr = infoBox.Display("Save hybrid route? (to GPX file)", "Save hybrid route", "Yes", "No", "Cancel", 3);

					if (dr == DialogResult.Yes){
						var svhRoute = new SaveHybridRoute();
						svhRoute.ShowDialog();
					}
					else if (dr == DialogResult.Cancel) e.Cancel = true;
				}
				
				if (OsmMarkerList.Count > 0)
				{
					DialogResult dr = infoBox.Display("Do you want to save the OSM objects as favourites?", "Unsaved data", "Yes", "No", "Cancel", 3);
					
					if (dr == DialogResult.Yes) 
					{
						var so = new saveOsmMarkersAsFavourites();
						so.ShowDialog();
					}
					
					if (dr == DialogResult.Cancel) e.Cancel = true;
				}
			}
		}


		//Changes page orientation if neccessary
		public void adaptOrientation()
		{
			//In case 'Portrait' or 'Landscape' selected
			if (pageOrientation < 3)
			{
				pageOrientationToUse = pageOrientation;
				return;
			}

			//else find out which is best
			calculateSelectionPix();
			// calculateSelectionPix has just refreshed the pixel fields, but for an empty
			// selection the control's own size is compared instead.
			if (MainMapControl.SelectedArea.IsEmpty) //Use the visible part of the map if nothing is selected
			{
				if (MainMapControl.Width > MainMapControl.Height)
				{
					pageOrientationToUse = 2;
				}
				else
				{
					pageOrientationToUse = 1;
				}
			}
			else
			{
				//Futile attempt to decide on portrait or landscape
				if (selWidthPix > selHeightPix)
				{
					pageOrientationToUse = 2;
				}
				else
				{
					pageOrientationToUse = 1;
				}
			}
		}
		#endregion


		/// <summary>
		/// Shows a message label at the given position and starts tmrInfo with the given interval
		/// in milliseconds. Refresh repaints the label right away, before the calling code
		/// continues.
		/// </summary>
		public void showWait(string p_msg, int p_posX, int p_posY, int p_timeout)
		{
			lblInfo.Text = p_msg;
			lblInfo.Left = p_posX;
			lblInfo.Top = p_posY;
			lblInfo.Visible = true;
			lblInfo.Refresh();
			tmrInfo.Interval = p_timeout;
			tmrInfo.Start();
		}


		/// <summary>
		/// Shows the message near the middle of the map control. An empty message or a zero timeout
		/// instead hides the label and stops tmrInfo.
		/// </summary>
		public void showWait(string p_msg, int p_timeout)
		{
			if (p_msg == string.Empty || p_timeout == 0){
				lblInfo.Visible = false;
				tmrInfo.Stop();
				return;
			}

			lblInfo.Text = p_msg;
			// Both coordinates are half of the map control's width and height, with the horizontal
			// position moved 40 pixels further left.
			lblInfo.Left = (MainMapControl.Right - MainMapControl.Left) / 2 - 40;
			lblInfo.Top = (MainMapControl.Bottom - MainMapControl.Top) / 2;
			lblInfo.Refresh();
			
			// Blocks the UI thread for 200 ms after repainting and before making the label
			// visible.
			Thread.Sleep(200);

			lblInfo.Visible = true;
			tmrInfo.Interval = p_timeout;
			tmrInfo.Start();
		}


		//Used for situational map
		public void showWait(int p_timeout)
		{
			if (p_timeout == 0)
			{
				tmrWait.Stop();
				return;
			}
			tmrWait.Interval = p_timeout;
			tmrWait.Start();
		}



		/// <summary>
		/// Clears the routes of every routing overlay, and of Crossmapzz if it is running. It also
		/// hides the shortest and fastest buttons and resets ShortestDistance and FastestTravelTime
		/// to large starting values.
		/// </summary>
		private void clearRoutes()
		{
			if (crossmapzzRunning) cross4.clearAllRoutes();

			ovlRouteMapQuest.Routes.Clear();
			ovlRouteMapQuestShortest.Routes.Clear();

			ovlRouteGoogle.Routes.Clear();
			btnShortestRoute.Visible = false;
			ShortestDistance = 9999f;
			
			ovlRouteORS.Routes.Clear();
			
			btnFastestRoute.Visible = false;
			FastestTravelTime = 99999;
		}


		/// <summary>
		/// Shows or hides all four routing overlays together, without changing their route lists.
		/// </summary>
		private void showRouteOverlays(bool showHide)
		{
			ovlRouteMapQuest.IsVisibile = showHide;
			ovlRouteMapQuestShortest.IsVisibile = showHide;
			ovlRouteGoogle.IsVisibile = showHide;
			ovlRouteORS.IsVisibile = showHide;
		}



		//----------------------------------------
		//convert route to track
		//----------------------------------------
		public Track makeTrackFromRoute(string p_name, GeoRoute p_route)
		{
			if (p_route.Points.Count < 2) return null;
			
			List<TrackPoint> trackpoints = new List<TrackPoint>();

			for (int i = 0; i < p_route.Points.Count; i++)
			{
				TrackPoint tp = new TrackPoint();
				tp.Position = p_route.Points[i];
				tp.sequenceNr = i;
				tp.elevation = 0;
				tp.time = "";
				trackpoints.Add(tp);
			}

			// Always true after the early return above, since the loop adds one point per route
			// point.
			if (trackpoints.Count > 1)
			{
				Track workTrack = new Track(trackpoints, p_name, "",  p_route.Distance);

				return workTrack;
			}

			return null;

		}


		/// <summary>
		/// Unpacks the position and forwards it to the lat/lon overload.
		/// </summary>
		private void showAltitude(GMap.NET.PointLatLng p_pos, int p_X, int p_Y, bool p_silent)
		{
			showAltitude(p_pos.Lat, p_pos.Lng, p_X, p_Y, p_silent);
		}


		/// <summary>
		/// Starts the elevation lookup on bgwAltitude after checking for a network connection and
		/// coordinate magnitudes of at most 180. In silent mode, the network and busy messages are
		/// suppressed and the wait timer is not started.
		/// </summary>
		private void showAltitude(double p_lat, double p_lon, int p_X, int p_Y, bool p_silent)
		{
			if(!InternetConnection.NetworkIsAvailable()){
				if (!p_silent) showWait("No internet connection", 3000);
				return;
			}
			
			if (Math.Abs(p_lat) > 180 || Math.Abs(p_lon) > 180)
			{
				infoBox.Display("Invalid location: lat=" + p_lat.ToString() + ", lon=" + p_lon.ToString());
				return;
			}
			
			// The five arguments travel to the worker as a single tuple, because RunWorkerAsync
			// accepts one object.
			Tuple<double, double, int, int, bool> parameters = new Tuple<double, double, int, int, bool>(p_lat, p_lon, p_X, p_Y, p_silent);
			if (p_silent == false) showWait(20000);
			
			try
			{
				// BackgroundWorker.RunWorkerAsync throws InvalidOperationException while a
				// previous run is still busy, and that case lands in the catch below.
				bgwAltitude.RunWorkerAsync(parameters);
			}
			catch
			{
				if (!p_silent) showWait("Elevation info system is busy", 2000);
			}
		}


		/// <summary>
		/// Same pattern as showAltitude for the address lookup on bgwGeoInfo, but it always shows
		/// the network, wait and busy feedback.
		/// </summary>
		private void showAddressInfo(double p_lat, double p_lon, int p_X, int p_Y)
		{
			if(!InternetConnection.NetworkIsAvailable()){
				showWait("No internet connection", 3000);
				return;
			}
			
			Tuple<double, double, int, int> parameters = new Tuple<double, double, int, int>(p_lat, p_lon, p_X, p_Y);
			showWait(20000);
			
			try
			{
				bgwGeoInfo.RunWorkerAsync(parameters);
			}
			catch
			{
				showWait("Address info system is busy", 2000);
			}
		}


		/// <summary>
		/// Starts the wait timer while the weather form is built, and stops it only if the form was
		/// not disposed during construction. When the form returns a station location, the map
		/// centres there at zoom 15. The form is disposed afterwards in either case.
		/// </summary>
		private void showWeather(PointLatLng weatherPos, bool p_silent){
			if(!InternetConnection.NetworkIsAvailable()){
				showWait("No internet connection", 3000);
				return;
			}

			showWait(20000);
			weather wForm = new weather(weatherPos);
			
			if (!wForm.IsDisposed){
				showWait(0);
				wForm.ShowDialog();
			}


			if (wForm.stationLocation != GMap.NET.PointLatLng.Empty)
			{
				MainMapControl.Position = wForm.stationLocation;
				MainMapControl.Zoom = 15;
			}
			
			wForm.Dispose();
		}



		/// <summary>
		/// This and the matching handlers below record which quick-map label is pressed and start
		/// tmrLongClick. Mouse-up stops the timer and clears the name, so the timer runs only while
		/// the button is held.
		/// </summary>
		private void LblQuickmap1MouseDown(object sender, MouseEventArgs e)
		{
			longClickedControlName = "lblQuickmap1";
			tmrLongClick.Start();
		}


		private void LblQuickmap1MouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}


		private void LblQuickmap2MouseDown(object sender, MouseEventArgs e)
		{
			longClickedControlName = "lblQuickmap2";
			tmrLongClick.Start();
		}


		private void LblQuickmap2MouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}


		private void LblQuickmap3MouseDown(object sender, MouseEventArgs e)
		{
			longClickedControlName = "lblQuickmap3";
			tmrLongClick.Start();
		}


		private void LblQuickmap3MouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}


		private void LblQuickmap4MouseDown(object sender, MouseEventArgs e)
		{
			longClickedControlName = "lblQuickmap4";
			tmrLongClick.Start();
		}


		private void LblQuickmap4MouseUp(object sender, MouseEventArgs e)
		{
			tmrLongClick.Stop();
			longClickedControlName = "";
		}

		/// <summary>
		/// Moves the map position by 0.00000002 degrees in both latitude and longitude, so each
		/// call shifts the centre slightly north-east. It then reads the position back and
		/// recomputes MainMapCenterPoint as the map control's centre in screen coordinates.
		/// </summary>
		private void refreshMapPosition()
		{
			// Necessary to update MainMapCenterPoint et al.
			double lat = MainMapControl.Position.Lat;
			double lon = MainMapControl.Position.Lng;
			PointLatLng tmp = new PointLatLng(lat + (1 * 0.00000002), lon + (1 * 0.00000002));
			
			MainMapControl.Position = tmp;
			
			MainMapPosition = MainMapControl.Position;
			// Form-relative control coordinates are passed to PointToScreen, which turns them into
			// screen pixels.
			MainMapCenterPoint = this.PointToScreen(new Point(MainMapControl.Left + MainMapControl.Width / 2,
												  MainMapControl.Top + MainMapControl.Height / 2));
		}

		private void EditCategoriesToolStripMenuItemClick(object sender, EventArgs e)
		{
			editCategories ecForm = new editCategories();
			ecForm.ShowDialog();
		}


		private void ImportFavsFromFileToolStripMenuItemClick(object sender, EventArgs e)
		{
			importFavourites impFav = new importFavourites(gpxToImport);
			impFav.ShowDialog();
		}


		//Toggle all favourites by button
		private void PxbShowFavouritesClick(object sender, EventArgs e)
		{
			// Passing true flips showFavourites before it is applied to the overlay.
			setFavouritesVisibility(true);
		}


		private void BtnSearchFavouritesClick(object sender, EventArgs e)
		{
			SearchToolStripMenuItemClick(null, null);
		}


		/// <summary>
		/// With par_toggle false, the current showFavourites value is simply applied to the
		/// favourites overlay, which resynchronises it.
		/// </summary>
		private void setFavouritesVisibility(bool par_toggle)
		{
			if (par_toggle) showFavourites = !showFavourites;
			ovlFavourites.IsVisibile = showFavourites;
		}


		private void DeleteFavouriteToolStripMenuItemClick(object sender, EventArgs e)
		{
			deleteFavourite(true);
		}
	}
}
