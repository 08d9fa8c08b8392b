/*
 * Handles the main form's map context-menu and button actions. It looks up altitude and street
 * address on background workers, creates or edits favourites and waypoints seeded from whichever
 * marker is under the cursor, and opens a favourite's stored link. It also runs track operations:
 * fetching elevations with retries, converting a route to a track, split-and-save, and extending a
 * track from either end. It keeps back/forth stacks of search map positions. Several handlers find
 * their target by scanning an overlay for the first marker whose IsMouseOver is set, so the result
 * depends on the hover state when the handler runs. The static chart helpers share one highlight
 * marker, tagged "ePoint", between adding and removing it.
 */
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using velmelix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Converts the right-clicked geographic point to control pixel coordinates so the altitude
        /// can be shown beside the point that was clicked.
        /// </summary>
        private void AltitudeToolStripMenuItemClick(object sender, EventArgs e)
        {
            double lat = clickPosition.Lat;
            double lng = clickPosition.Lng;
            // FromLatLngToLocal is called once per axis on the same clickPosition, so X and Y
            // describe one pixel.
            showAltitude(lat, lng, (int)MainMapControl.FromLatLngToLocal(clickPosition).X, (int)MainMapControl.FromLatLngToLocal(clickPosition).Y, false);
        }

        /// <summary>
        /// Weather takes the geographic click point as is; no pixel conversion is needed here.
        /// </summary>
        private void WeatherToolStripMenuItemClick(object sender, EventArgs e)
        {
            showWeather(clickPosition, false);
        }

        private void AddressToolStripMenuItemClick(object sender, EventArgs e)
        {
            double lat = clickPosition.Lat;
            double lng = clickPosition.Lng;
            // The latitude, longitude and pixel X/Y follow the same double, double, int, int order
            // that BgwGeoInfoDoWork unpacks from its argument tuple.
            showAddressInfo(lat, lng, (int)MainMapControl.FromLatLngToLocal(clickPosition).X, (int)MainMapControl.FromLatLngToLocal(clickPosition).Y);
        }

        // favourite handling
        private void FavouriteToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Reset before the scan so a reference left from an earlier call cannot send a
            // non-hovered click down the edit path.
            editedFavourite = null;
            // The scan only looks at ovlFavourites, and the cast below assumes every marker in
            // that overlay is a Favourite.
            int j1 = ovlFavourites.Markers.Count;
            if (j1 > 0)                                 // favourites exist
            {
                for (int j2 = 0; j2 < j1; j2++)
                {
                    if (ovlFavourites.Markers[j2].IsMouseOver)      // cursor is over a favourite marker
                    {
                        // The first hovered marker wins; break stops at it even if markers
                        // overlap.
                        editedFavourite = (Favourite)ovlFavourites.Markers[j2];
                        break;
                    }

                }
            }
            if (editedFavourite == null)          // cursor is not over an existing marker, so open dialog for a new favourite marker
            {
                // Favourites are skipped because they were just scanned. POI, A/B, waypoint and
                // hybrid-route markers can still supply defaults. For example, hovering a POI
                // copies its name, address, description and position into dummy.
                WayPoint dummy = GetDataFromMarker(false, true, true, true, true);         // for default favourite data
                editFavourite efav;
                PointLatLng PosForEffav = PointLatLng.Empty;
                // An Empty position means no source marker was hovered, so the dialog is seeded
                // with the right-click point instead.
                if(dummy.Position == PointLatLng.Empty)
                {
                    efav = new editFavourite(clickPosition, dummy.Name, dummy.Address, dummy.Description);
                    // PosForEffav records the same position the dialog received, so any
                    // re-magnification centres on the new favourite.
                    PosForEffav = clickPosition;
                }
                else
                {
                    efav = new editFavourite(dummy.Position, dummy.Name, dummy.Address, dummy.Description);
                    PosForEffav = dummy.Position;
                }
                // Hands the dialog this form's showWait so it can post messages through the main
                // window.
                efav.showMessage = showWait; 
                efav.ShowDialog();
                // ShowDialog blocks until the dialog closes, so the refresh runs afterwards and
                // draws any marker the dialog added.
                MainMapControl.Refresh();
                if (mapIsMagnified)
                {
                    magnifyMapTo(PosForEffav, 1500, false);
                }
            }
            else     // mouse is over a favourite marker, so open dialog with available info
            {
                // The existing-favourite path opens the editor with the hovered marker and does no
                // refresh or magnification afterwards.
                editFavourite eFavourite = new editFavourite(editedFavourite);
                eFavourite.ShowDialog();
            }
            // The tip is shown after both the new and the edit path.
            if (ShowHowToTips)
            {
                showWait("Ctrl-drag to move a favourite", 3500);
            }
        }

        // open link assigned to favourite if any
        private void openFavLink()
        {
            // Uses the same hover scan as FavouriteToolStripMenuItemClick and leaves
            // editedFavourite set to the hovered marker, or null.
            editedFavourite = null;
            int j1 = ovlFavourites.Markers.Count;
            if (j1 > 0)                                 // favourites exist
            {
                for (int j2 = 0; j2 < j1; j2++)
                {
                    if (ovlFavourites.Markers[j2].IsMouseOver)      // cursor is over a favourite marker
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[j2];
                        break;
                    }

                }
            }
            if (editedFavourite != null)
            {
                // The marker's Tag holds the database id of the favourite. Convert.ToInt32 turns a
                // null Tag into 0.
                int dbId = Convert.ToInt32(editedFavourite.Tag);
                // Reads the fa_link column of the favourites row whose int fa_id equals dbId.
                string link = db_manage.lookupFieldFromId("favourites", "fa_id", "int", dbId, "fa_link");
                // An empty field means no link. Otherwise OpenLink hands the text to the
                // shell, which opens it with the default handler.
                if (link != String.Empty)       // link present
                {
                    InternetConnection.OpenLink(link);
                }
            }
        }

        // shows elevation over track
        void elevationUpdate(bool p_showTrack)
        {
            // Needs a non-empty TrackList and a workTrackIndex within 0..Count-1; otherwise it
            // returns silently.
            if ((TrackList == null) || (TrackList.Count == 0) || (workTrackIndex < 0) || (workTrackIndex > TrackList.Count - 1))
            {
                return;
            }

            // The elevations come from a remote service, so it stops with a notice when there is
            // no network.
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            // The point count is taken before any request and is the length every response must
            // match.
            int l_pointCount = TrackList[workTrackIndex].TrackPoints.Count;
            showWait("Retrieving elevation data,\nPlease wait....", 25000);
            trackElevationListGoogle elevate = new trackElevationListGoogle();
            List<double> elevationList = new List<double>();
            int resultCount = 0;

            try
            {
                // there is a bug somewhere which sometimes needs two requests for the points:
                for (int n = 0; n < 3; n++)
                {
                    elevationList = elevate.getElevationList(TrackList[workTrackIndex]);
                    resultCount = elevationList.Count;
                    if (resultCount == l_pointCount)
                    {
                        break;
                    }
                    showWait(0);
                    showWait("Elevation server busy, please wait", 3000);
                    // Pauses the calling thread for 3 seconds between attempts; the third failed
                    // attempt also waits before the loop ends.
                    System.Threading.Thread.Sleep(3000);
                }
                // After three mismatched replies it returns without touching any elevation, so the
                // track keeps its old values.
                if (resultCount != l_pointCount)
                {
                    infoBox.Display("Could not retrieve elevation data from server");
                    return;
                }
                // The copy relies on the response being in the same order as TrackPoints.
                for (int i = 0; i < l_pointCount; i++)
                {
                    TrackList[workTrackIndex].TrackPoints[i].elevation = elevationList[i];
                }
            }
            catch(Exception ex)
            {
                // After this message execution continues to the summary message and the optional
                // repaint below.
                infoBox.Display("Error while updating elevation info in track (6220)\n" + ex.Message);
            }
            // Reached after a full assignment or after a caught exception, but not after the
            // count-mismatch return.
            showWait("Retrieved elevation for " + l_pointCount.ToString() + " points", 3000);
            if (p_showTrack)
            {
                paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, false);
            }
        }

        private void ConvertRouteToTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The menu entry always asks for the converted track to be shown.
            convertRouteToTrack(true);
        }

        void convertRouteToTrack(bool p_showTrack)
        {
            // Only routes outside the overlay whose Id is "ovlRouteGPXTrack" count as something to
            // convert.
            bool OtherRouteExists = false;
            foreach (GMapOverlay g in MainMapControl.Overlays)
            {
                if ((g.Routes.Count > 0) && (g.Id != "ovlRouteGPXTrack"))
                {
                    OtherRouteExists = true;
                    break;
                }
            }
            if (!OtherRouteExists)
            {
                showWait("No route to convert", 2000);
                return;
            }

            // The flag is set to true before the dialog opens and is read again after it closes to
            // decide whether elevations are fetched.
            updateElevation = true;
            convertRouteToTrack crt = new convertRouteToTrack(true);
            DialogResult dr = crt.ShowDialog();
            if (dr != System.Windows.Forms.DialogResult.OK)        // OK is always about the shortest distance computation
            {
                return;
            }

            // Indexes TrackList with the current workTrackIndex, so that index must be valid once
            // the dialog returns OK.
            if (TrackList[workTrackIndex] != null)         // a route-based track is present
            {
                // Clears the shortest-route state, hides its button, switches routing mode to
                // "none" and drops mRoute1 so that routing state is no longer active.
                ShortestDistance = 9999;
                btnShortestRoute.Visible = false;
                setActiveRoutingMode("none");
                mRoute1 = null;
                if (updateElevation)
                {
                    // When p_showTrack is true, elevationUpdate already repaints once. The calls
                    // below then redraw with gradients and different paint flags.
                    elevationUpdate(p_showTrack);
                }

                if (p_showTrack)
                {
                    showGradientsOnTrack(ShowGradients);
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], false, false, true, true, false, true);
                }
            }
        }

        private void SplitAndSaveTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            // save section of track to itself or to a new track. Ask for a name.
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // A split needs a working track with at least 3 points and a clicked trackpoint
            // marker. That marker's sequenceNr gives the split point passed to the dialog.
            if ((TrackList[workTrackIndex] == null) || (TrackList[workTrackIndex].TrackPoints.Count < 3) || (this.clickedTrackpointMarker == null))
            {
                return;
            }

            DialogResult result = DialogResult.None;
            splitSaveTrack splitSave = new splitSaveTrack(workTrackIndex, this.clickedTrackpointMarker.sequenceNr);
            result = splitSave.ShowDialog();
            if (result == DialogResult.OK)
            {
                // redraw the edited track since its looks changed
                PaintAllTracks(true, -1);
                workTrackIndex = 0;
                // redraw the open track info
                updatePropertiesPanel();
                
                // Application.OpenForms is looked up by form Name and gives null when no open form
                // is named "TrackEdit".
                Form tE = Application.OpenForms["TrackEdit"];       // update info on previous tracks
                if (tE != null)
                {
                    te.Show();
                }
                else
                {
                    OpenTrackEditForm();
                }

                // SaveOptimized is called on te after either branch has shown or opened the track
                // editor.
                te.SaveOptimized();
            }
            // This cleanup runs whether the dialog returned OK or was cancelled.
            stopDrawMode();
            this.clickedTrackpointMarker = null;
            if (mapIsMagnified)
            {
                magnifyMapTo(clickPosition, 1000, false);
            }
            MainMapControl.SelectedArea = RectLatLng.Empty;
        }

        private void TmrWaitTick(object sender, EventArgs e)
        {
            // Stopping on the first tick makes the timer fire only once per start.
            tmrWait.Stop();
        }

        private void BgwAltitudeDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. The argument tuple is latitude, longitude, pixel X,
                // pixel Y and a suppress-display flag.
                Tuple<double, double, int, int, bool> argu = e.Argument as Tuple<double, double, int, int, bool>;
                string altitudeString = altitude.getAltitude(argu.Item1, argu.Item2);        // variable in degrees

                // The "not available" text from the first source triggers a second lookup through
                // altitudeMapQuest.
                if (altitudeString == "not available")
                {
                    altitudeString = altitudeMapQuest.getAltitude(argu.Item1, argu.Item2);
                    if (altitudeString == "not available")   // no alert message needed if error, just no result
                    {
                        // Returning leaves e.Result null, which the completed handler treats as
                        // nothing to show.
                        return;     
                    }
                }
                // Repacks the altitude text with the pixel position and flag, in the order the
                // completed handler expects.
                Tuple<string, int, int, bool> argu1 = new Tuple<string, int, int, bool>(altitudeString, argu.Item3, argu.Item4, argu.Item5);
                e.Result = argu1;
            }
            catch { }
        }

        private void BgwAltitudeRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e == null) || (e.Result == null))
            {
                return;
            }

            Tuple<string, int, int, bool> argu1 = (Tuple<string, int, int, bool>)e.Result;
            // Item4 true means the lookup was only for data, so nothing is displayed.
            if (!argu1.Item4)       // only at clicked markers, but not if altitude from computer's location
            {
                try
                {
                    // The web text is turned into a double and formatted in metres with 0
                    // decimals. It is placed 10 pixels above the clicked point; a parse or format
                    // failure is silently dropped.
                    showWait(geoTools.formattedLength(general.MakeDoubleFromWebString(argu1.Item1), "m", 0, true), argu1.Item2, argu1.Item3 - 10, 2000);
                }
                catch { }
            }
        }

        private void BgwGeoInfoDoWork(object sender, DoWorkEventArgs e)
        {
            // This handler has no try/catch. An exception here ends up in
            // RunWorkerCompletedEventArgs.Error, as BackgroundWorker does.
            Tuple<double, double, int, int> argu = e.Argument as Tuple<double, double, int, int>;
            string geoString = geocode.getAddressFromLocationGoogle(argu.Item1, argu.Item2);

            // The "error" reply leaves e.Result null, so no address popup appears.
            if (geoString == "error")
            {
                return;
            }

            Tuple<string, int, int> argu1 = new Tuple<string, int, int>(geoString, argu.Item3, argu.Item4);
            e.Result = argu1;
        }

        private void BgwGeoInfoRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked before Result, because reading Result on a worker that failed
            // throws.
            if ((e == null) || (e.Error != null) || (e.Result == null))
            {
                return;
            }

            Tuple<string, int, int> argu1 = (Tuple<string, int, int>)e.Result;
            // The address popup is offset 3 pixels right and 15 pixels up from the click point.
            showWait(argu1.Item1, argu1.Item2 + 3, argu1.Item3 - 15, 6000);
        }

        // undo last track edit, 6230
        private void UndoLastEditToolStripMenuItemClick(object sender, EventArgs e)
        {
            undoLastTrackEdit();
        }


        // redo last track edit, 6240
        private void RedoLastUndoRToolStripMenuItemClick(object sender, EventArgs e)
        {
            redoLastTrackEdit();
        }

        // edit a track in JOSM editor
        private void EditWithJOSMToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Editing in JOSM is only started when a network is available.
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            editWithJosm();
        }

        // button zoom all waypoints and tracks into view
        private void BtnAllTracksClick(object sender, EventArgs e)
        {
            // Waypoints are refreshed before they are framed. When both waypoints and tracks
            // exist, the routes call runs last and its zoom and centre are the ones left on the
            // map.
            if (ovlWaypoints.Markers.Count > 0)
            {
                refreshWaypoints();
                MainMapControl.ZoomAndCenterMarkers(ovlWaypoints.Id);
            }

            if (ovlTracks.Routes.Count > 0)
            {
                MainMapControl.ZoomAndCenterRoutes(ovlTracks.Id);
            }
        }

        // track extension magnetism active (closest track found)
        private void ExtendTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // At least one of clickedTrack or clickedTrackpointMarker must be set.
            if (clickedTrackpointMarker == null && clickedTrack == null)     // no marker in reach
            {
                infoBox.Display("No extension point found");
                return;
            }
            // clickedTrack takes precedence; the trackpoint marker's trackIndex is used only when
            // no track was clicked.
            if (clickedTrack != null)
            {
                workTrackIndex = clickedTrack.Index;
            }
            else if (clickedTrackpointMarker != null)
            {
                workTrackIndex = clickedTrackpointMarker.trackIndex;
            }
            else
            {
                infoBox.Display("No track detected");
                return;
            }
            // A track needs at least two points to have a direction to extend along.
            if (TrackList[workTrackIndex].TrackPoints.Count < 2)
            {
                infoBox.Display("No track to extend");
                return;
            }

            // The undo snapshot is taken of the clicked track, once the index is switched to it.
            undoStack.Push(TrackList[workTrackIndex].TrackClone());

            // "A-marker" returns Yes and "B-marker" returns No, so Yes selects the start of the
            // track.
            DialogResult result = infoBox.Display("Do you want to extend the track from \nthe B-marker or the current A-marker?", "Where to extend the track?", "A-marker", DialogResult.Yes, "B-marker", DialogResult.No, 2);
            if (result == DialogResult.Yes)
            {
                this.extendTrackFromTrackStart = true;          // = start of track
            }
            else
            {
                this.extendTrackFromTrackStart = false;         // = end of track
            }

            if (this.extendTrackFromTrackStart)
            {
                // Extending from the start reverses the point list, so the former first point
                // becomes the last; the track is then repainted in its new order.
                TrackList[workTrackIndex].TrackPoints = geoTools.invertTrackPointsList(TrackList[workTrackIndex].TrackPoints);
                this.paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
            }
            else
            {
                accentuateTrack(workTrackIndex);        // draw this track thicker than the others
            }
            
            // Draw mode is started only when it is not already running, so an active session is
            // not restarted.
            if (!this.drawMode)
            {
                this.startDrawMode(false);
            }
        }
        // favourite has a web link, 1210
        private void OpenLinkClick(object sender, EventArgs e)
        {
            openFavLink();
        }

        // process search combobox text change event
        private void CmbSearchSelectedIndexChanged(object sender, EventArgs e)
        {
            // While ignoreSearchIndexChange is set, selection changes do not start a search.
            if (ignoreSearchIndexChange == true)
            {
                return;
            }
            // Copies the chosen item's text into the edit field before the search button handler
            // runs with null arguments.
            cmbSearch.Text = cmbSearch.Items[cmbSearch.SelectedIndex].ToString();
            BtnSearchLocationClick(null, null);
        }

        // process key event in search combobox
        private void CmbSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so pressing Enter in the box starts the search.
            if (e.KeyChar == (char)13)
            {
                BtnSearchLocationClick(null, null);
            }
        }

        // process mouse doubleclick event in search combobox
        private void CmbSearchMouseDoubleClick(object sender, MouseEventArgs e)
        {
            BtnSearchLocationClick(null, null);
        }

        // back button search form 480 -----------------------
        private void BtnGoBackClick(object sender, EventArgs e)
        {
            // The back and forth buttons share two stacks. Back pushes the current position onto
            // the redo stack and moves to the popped undo entry. Example: undo holds A,B with B on
            // top and the map is at C. Back moves to B and the redo stack holds C. Forth pushes B
            // back onto the undo stack and returns to C.
            if (UndoSearchMapPosition.Count == 0)
            {
                return;
            }

            // An Empty entry on top is never popped, so it blocks further back navigation while it
            // is on top.
            if (UndoSearchMapPosition.Peek() != PointLatLng.Empty)
            {
                RedoSearchMapPosition.Push(MainMapControl.Position);

                MainMapControl.Position = UndoSearchMapPosition.Pop();
                MainMapControl.Refresh();
            }
        }

        // forth button search form 480 -------------------------
        private void BtnGoForthClick(object sender, EventArgs e)
        {
            if (RedoSearchMapPosition.Count == 0)
            {
                return;
            }

            // The forth step mirrors the back step, and an Empty entry on the redo stack likewise
            // stops it.
            if (RedoSearchMapPosition.Peek() != PointLatLng.Empty)
            {
                UndoSearchMapPosition.Push(MainMapControl.Position);

                MainMapControl.Position = RedoSearchMapPosition.Pop();
                MainMapControl.Refresh();
            }
        }

        // next 2 procedures for street view switching on maps without markers

        private void streetview_MouseDown(object sender, MouseEventArgs e)
        {
            // Records when the mouse was pressed so MouseUp can measure how long it was held.
            now = System.DateTime.Now;
        }
        private void streetview_MouseUp(object sender, MouseEventArgs e)
        {
            // Example: a press held 450 ms opens street view with true; a 120 ms click first moves
            // Camera.Location to MainMapPosition and then opens it with false.
            double interval = (System.DateTime.Now - now).TotalMilliseconds;
            if (interval > 300)         // more than .3 secs 
            {
                OpenStreetView(true);   // bring main form to front
            }
            else                        // left-click, mouse more or less stationary
            {
                Camera.Location = MainMapPosition;
                OpenStreetView(false);
            }
        }

        // route analysis menu item
        private void AnalyzeRoutesToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Analysis needs at least one route and a network connection before the analyzer
            // dialog opens.
            if (routesCount() < 1)
            {
                showWait("No routes to analyze", 3000);
                return;
            }

            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            routeAnalyzer ra = new routeAnalyzer();
            ra.ShowDialog();
        }

        public static void highLightTrackPoint(int p_trackIndex, int p_pointIndex)
        {
            // elevationChartMode selects the source. "trk" checks only the track index; "rte"
            // checks only that routes exist. Neither checks p_pointIndex against the point count.
            if (elevationChartMode == "trk")
            {
                if (TrackList.Count == 0 || p_trackIndex >= TrackList.Count)
                {
                    return;
                }
            }
            if (elevationChartMode == "rte")
            {
                if (routesCount() == 0)
                {
                    return;
                }
            }

            // The previous highlight is removed first, so at most one "ePoint" marker sits in the
            // active overlay.
            removeHighlightedTrackpoint(elevationChartMode);

            // highlight a new point
            PointLatLng hlPoint = PointLatLng.Empty;
            if (elevationChartMode == "trk")
            {
                // In track mode the point comes from TrackList and the marker goes on
                // ovlPointsOverTracks.
                hlPoint = TrackList[p_trackIndex].TrackPoints[p_pointIndex].Position;
                TrackPoint p = new TrackPoint(hlPoint, GMarkerGoogleType.yellow_dot);
                p.Tag = "ePoint";
                ovlPointsOverTracks.Markers.Add(p);
            }
            if (elevationChartMode == "rte")
            {
                // In route mode the point comes from rteTrack and the marker goes on
                // ovlPointsOverRoutes. Any other mode value adds nothing.
                hlPoint = rteTrack.TrackPoints[p_pointIndex].Position;

                TrackPoint p = new TrackPoint(hlPoint, GMarkerGoogleType.yellow_dot);
                p.Tag = "ePoint";
                ovlPointsOverRoutes.Markers.Add(p);
            }

        }

        public static void removeHighlightedTrackpoint(string p_elevationTrackOverlay)
        {
            // remove previous highlight
            if (p_elevationTrackOverlay == "trk")
            {
                // Every marker in the scanned overlay needs a non-null Tag, because Tag.ToString()
                // is called on each marker until "ePoint" is found.
                int markerCount = ovlPointsOverTracks.Markers.Count;

                if (markerCount == 0)
                {
                    return;
                }
                for (int i = 0; i < markerCount; i++)
                {
                    if (ovlPointsOverTracks.Markers[i].Tag.ToString() == "ePoint")
                    {
                        // Only the first "ePoint" marker is removed. The break also stops the loop
                        // from using indexes that shifted after RemoveAt.
                        ovlPointsOverTracks.Markers.RemoveAt(i);
                        break;
                    }
                }
            }
            if (p_elevationTrackOverlay == "rte")
            {
                int markerCount = ovlPointsOverRoutes.Markers.Count;

                if (markerCount == 0)
                {
                    return;
                }
                for (int i = 0; i < markerCount; i++)
                {
                    if (ovlPointsOverRoutes.Markers[i].Tag.ToString() == "ePoint")
                    {
                        ovlPointsOverRoutes.Markers.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        private void SearchToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The search window is modeless. Its locateFavourite delegate is set to
            // SetCurrentMapPosition, so choosing a favourite moves this form's map.
            searchFavourites sFavourites = new searchFavourites();
            sFavourites.locateFavourite = SetCurrentMapPosition;
            sFavourites.Show();
            // TopMost is set after Show, so the search window stays above the main form.
            sFavourites.TopMost = true;
        }

        public void updateRouteDistanceLabel()
        {
            // no routing label in case there is no route
            if ((HrMain.SegmentCount == 0) && (ovlHybridRoutesAutomatic.Routes.Count == 0) && (ovlHybridRouteManual.Routes.Count == 0))
            {
                lblGPXRoute.Visible = false;
                lblDistanceGPXRoute.Visible = false;
                return;
            }

            lblGPXRoute.Visible = true;
            lblDistanceGPXRoute.Visible = true;

            // update total hybrid route distance (all segments)
            double totalRouteDistance = 0;
            // Adds up every automatic hybrid route but only the first manual route. Example:
            // automatic routes of 2.4 and 3.1 plus a manual route of 1.5 give 7.0, shown with one
            // decimal in "km".
            foreach (GeoRoute gR in ovlHybridRoutesAutomatic.Routes)
            {
                totalRouteDistance = totalRouteDistance + gR.Distance;
            }

            if (ovlHybridRouteManual.Routes.Count > 0)
            {
                totalRouteDistance += ovlHybridRouteManual.Routes[0].Distance;
            }

            lblDistanceGPXRoute.Text = geoTools.formattedLength(totalRouteDistance, "km", 1, false);
        }

        private void PxbGoogleEarthClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // Google Earth needs a selected area, which the message says comes from a right-drag.
            if (MainMapControl.SelectedArea == RectLatLng.Empty)
            {
                infoBox.Display("Select an area of the map to show in Google Earth (right-drag)", "No area selected");
                return;
            }

            // Saves the current position and zoom, and each coloured marker position, before the
            // KML is written and Earth is started.
            MainMapPosition = MainMapControl.Position;
            MainMapZoom = MainMapControl.Zoom;

            // Each of the four markers gives its position only when it is on ovlMapMarkers;
            // otherwise its stored position becomes Empty.
            if (ovlMapMarkers.Markers.Contains(markRood))
            {
                markposRo = markRood.Position;
            }
            else
            {
                markposRo = PointLatLng.Empty;
            }
            if (ovlMapMarkers.Markers.Contains(markGeel))
            {
                markposGe = markGeel.Position;
            }
            else
            {
                markposGe = PointLatLng.Empty;
            }
            if (ovlMapMarkers.Markers.Contains(markGroen))
            {
                markposGr = markGroen.Position;
            }
            else
            {
                markposGr = PointLatLng.Empty;
            }
            if (ovlMapMarkers.Markers.Contains(markBlauw))
            {
                markposBl = markBlauw.Position;
            }
            else
            {
                markposBl = PointLatLng.Empty;
            }

            // The selected area is copied into selectedPoly before the KML is written with the
            // current routing mode.
            selectedPoly = MainMapControl.SelectedArea;
            writeKmlFileForGoogleEarth(currentRoutingMode);
            startEarth();
        }

        private void SaveHybridRouteAsGPXFileToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Saving needs at least one hybrid segment and an open HrRouting instance; without
            // HrRouting it returns without any message.
            if (HrMain.SegmentCount == 0)
            {
                showWait("No hybrid route to save", 3000);
                return;
            }
            if (HrRouting == null)
            {
                return;
            }
            // adjust names
            hybridRouteManage(0);
            // Names are adjusted and the routing-mode button colours refreshed before the save
            // dialog opens.
            HrRouting.SetRoutingModeButtonColours();

            SaveHybridRoute shr = new SaveHybridRoute();
            shr.ShowDialog();
        }

        private void StartStopHybridRoutingToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // The transport mode is forced to "car" before the hybrid routing dialog is toggled.
            HybridRoutingTransportMode = "car";
            toggleHybridRoutingDialog(2, 2);        // mode car, unlimited extensions
        }

        private void ImportWaypointsToolStripMenuItemClick(object sender, EventArgs e)
        {
            importWaypoints iW = new importWaypoints("");
            DialogResult result = iW.ShowDialog();
            // WptImported is set only when the dialog returns OK. The zoom or notice and the
            // refresh below run whatever the result was.
            if (result == DialogResult.OK)
            {
                WptImported = true;
            }
            // The decision uses whatever is in ovlWaypoints now, including waypoints that were
            // there before the import.
            if (ovlWaypoints.Markers.Count > 0)    // imported waypoints present (if any)
            {
                MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
            }
            else
            {
                showWait("No waypoints on the map", 3000);
            }
            refreshWaypoints();
        }

        private void ImportWaypointsFromKmlClick(object sender, EventArgs e)
        {
            importKmlPoints iW = new importKmlPoints("");
            DialogResult result = iW.ShowDialog();
            // Follows the same steps as the GPX import, using the KML importer.
            if (result == DialogResult.OK)
            {
                WptImported = true;
            }
            if (ovlWaypoints.Markers.Count > 0)    // imported waypoints present (if any)
            {
                MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
            }
            else
            {
                showWait("No waypoints on the map", 3000);
            }
            refreshWaypoints();
        }

        // save waypoint list as gpx file 865
        private void SaveWaypointsClick(object sender, EventArgs e)
        {
            // Regular waypoints take priority. The hybrid route's waypoints are exported with "hr"
            // only when WaypointList is empty.
            if (WaypointList.Count > 0)
            {
                exportWaypoints eWpt = new exportWaypoints("wp");
                eWpt.ShowDialog();
            }
            else if (HrMain.Waypoints.Count > 0)
            {
                exportWaypoints eWpt = new exportWaypoints("hr");
                eWpt.ShowDialog();
            }
            else
            {
                showWait("No waypoints on the map", 3000);
            }
        }

        // open dialog to edit waypoint 880
        private void EditWaypointClick(object sender, EventArgs e)
        {
            // Uses the same hover scan as the favourite handler, but over ovlWaypoints, and
            // assumes every marker there is a WayPoint.
            editedWaypoint = null;
            int j1 = ovlWaypoints.Markers.Count;
            if (j1 > 0)                                 // waypoints exist
            {
                for (int j2 = 0; j2 < j1; j2++)
                {
                    if (ovlWaypoints.Markers[j2].IsMouseOver)      // cursor is over a waypoint marker
                    {
                        editedWaypoint = (WayPoint)ovlWaypoints.Markers[j2];
                        break;
                    }

                }
            }

            // While HrRouting is open the handler does nothing at all, including editing an
            // existing hovered waypoint.
            if (HrRouting == null)     // adding new waypoints is not possible in the hybrid router
            {
                if (editedWaypoint == null)               // cursor is not over an existing marker, so open dialog for a new waypoint marker
                {
                    // Defaults come from hovered favourites, POIs or hybrid-route markers. A/B and
                    // waypoint markers are skipped, and a hovered waypoint was already taken by
                    // the edit path.
                    WayPoint dummy = GetDataFromMarker(true, true, false, false, true);         // for default waypoint data
                    // The new number is one past the list size. Example: with 4 waypoints the
                    // marker is "Waypoint 5", gets numbered bitmap 5, and Tag and SequenceNr are
                    // both 5.
                    int j = WaypointList.Count + 1;
                    WayPoint newWaypoint;
                    if (dummy.Position == PointLatLng.Empty)
                    {
                        newWaypoint = new WayPoint("Waypoint " + j.ToString(), clickPosition, 0, MakeGraphic.numberBitmap("wpt", j), "");
                    }
                    else
                    {
                        newWaypoint = new WayPoint("Waypoint " + j.ToString(), dummy.Position, 0, MakeGraphic.numberBitmap("wpt", j), "");
                    }
                    // The bitmap's Tag must hold a Point anchor; the unboxing cast throws for any
                    // other value.
                    newWaypoint.Offset = (Point)newWaypoint.BackgroundImage.Tag;        // anchor point of marker image
                    newWaypoint.Use = "rm";        // routemarker; all the navigation points are Routemarkers
                    // A non-empty name from the source marker replaces the default "Waypoint n"
                    // label.
                    if (dummy.Name != string.Empty)
                    {
                        newWaypoint.Name = dummy.Name;
                    }
                    else
                    {
                        newWaypoint.Name = "Waypoint " + j.ToString();
                    }
                    newWaypoint.Address = dummy.Address;
                    newWaypoint.Description = dummy.Description;
                    newWaypoint.Tag = j;
                    newWaypoint.SequenceNr = j;
                    // The waypoint button bitmap is updated before the dialog and again only when
                    // the dialog returns OK.
                    this.setBtnWaypointBackBitmap();
                    // The true argument opens the editor for a waypoint that is not yet in the
                    // list.
                    waypointEdit wE = new waypointEdit(newWaypoint, true);
                    DialogResult dr = wE.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        this.setBtnWaypointBackBitmap();
                    }
                }
                else     // mouse is over a waypoint marker, so open dialog with available info
                {
                    waypointEdit eWaypoint = new waypointEdit(editedWaypoint);
                    eWaypoint.ShowDialog();
                }
            }
        }

        // 911
        WayPoint GetDataFromMarker(bool p_fromFav, bool p_fromPoi, bool p_fromAB, bool p_fromWaypoint, bool p_fromHRWaypoint)
        {
            // Starts from an empty result with Status "". Status becomes "OK" and Position is set
            // only when a hovered marker is found.
            WayPoint returnData = new WayPoint();
            returnData.Position = PointLatLng.Empty;
            returnData.Name = "";
            returnData.Address = "";
            returnData.Description = "";
            returnData.Status = "";
            bool markerFound = false;

            // examine favourite markers as possible source for a new, defaulted waypoint
            if (p_fromFav)
            {
                if (ovlFavourites.Markers.Count > 0)
                {
                    foreach (Favourite gM in ovlFavourites.Markers)
                    {
                        if (gM.IsMouseOver)      // marker under cursor, so use properties as defaults for waypoint
                        {
                            returnData.Name = gM.Name;
                            returnData.Address = gM.Address;
                            returnData.Description = gM.Description;
                            returnData.Position = gM.Position;
                            returnData.Status = "OK";
                            markerFound = true;
                            break;
                        }
                    }
                }
            }

            // examine poi markers as possible source for a new, defaulted waypoint
            if (p_fromPoi)
            {
                if (!markerFound)
                {
                    if (ovlGooglePlaces.Markers.Count > 0)
                    {
                        // POI markers are iterated as Favourite, so every marker in
                        // ovlGooglePlaces must be of that type or the foreach cast throws.
                        foreach (Favourite gM in ovlGooglePlaces.Markers)
                        {
                            if (gM.IsMouseOver)      // marker under cursor, so use properties as defaults for waypoint
                            {
                                returnData.Name = gM.Name;
                                returnData.Address = gM.Address;
                                returnData.Description = gM.Description;
                                returnData.Position = gM.Position;
                                returnData.Status = "OK";
                                markerFound = true;
                                break;
                            }
                        }
                    }
                }
            }

            // examine A or B markers
            if (p_fromAB)
            {
                if (!markerFound)
                {
                    if (ovlRouteMarkers.Markers.Count > 0)
                    {
                        foreach (WayPoint gM in ovlRouteMarkers.Markers)
                        {
                            if (gM.IsMouseOver)      // marker under cursor, so use properties as defaults for waypoint
                            {
                                // A/B route markers give only position and name; address and
                                // description stay empty.
                                returnData.Position = gM.Position;
                                returnData.Name = gM.Name;
                                returnData.Status = "OK";
                                markerFound = true;
                                break;
                            }
                        }
                    }
                }
            }

            // examine waypoint markers
            if (p_fromWaypoint)
            {
                if (!markerFound)
                {
                    if (ovlWaypoints.Markers.Count > 0)
                    {
                        foreach (WayPoint gM in ovlWaypoints.Markers)
                        {
                            if (gM.IsMouseOver)      // marker under cursor, so use properties as defaults for waypoint
                            {
                                returnData.Name = gM.Name;
                                returnData.Address = gM.Address;
                                returnData.Description = gM.Description;
                                returnData.Position = gM.Position;
                                returnData.Status = "OK";
                                markerFound = true;
                                break;
                            }
                        }
                    }
                }
            }

            // examine hybrid router waypoint markers
            if (p_fromHRWaypoint)
            {
                if ((!markerFound) && (ovlHybridRoutesAutomatic.Markers.Count > 0))
                {
                    foreach (WayPoint gM in ovlHybridRoutesAutomatic.Markers)
                    {
                        if (gM.IsMouseOver)      // marker under cursor, so use properties as defaults for waypoint
                        {
                            returnData.Name = gM.Name;
                            returnData.Address = gM.Address;
                            returnData.Description = gM.Description;
                            returnData.Position = gM.Position;
                            returnData.Status = "OK";
                            // Only the hybrid-route source also copies SequenceNr into the result.
                            returnData.SequenceNr = gM.SequenceNr;
                            markerFound = true;
                            break;
                        }
                    }
                }
            }
            // Returns the result even when nothing was found. Callers test Position against
            // PointLatLng.Empty to tell the cases apart.
            return returnData;
        }
    }
}
