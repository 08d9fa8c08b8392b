/*
 * Handles the main form's menu and button actions for favourite markers and for editing tracks
 * drawn on the map. Each favourite action first finds the favourite marker under the mouse pointer
 * in ovlFavourites. It then uses that marker's Tag as the favourite id to delete the favourite
 * from the overlay and the database, show its pictures, or flag it for the weather report. Track
 * edits work on the shared TrackList through workTrackIndex and clickedTrackpointMarker, and most
 * of them push a clone of the track onto undoStack before changing it. Repainting goes through
 * PaintAllTracks and paintTrackWithTrackpoints, which put track lines on ovlTracks and point
 * markers on ovlPointsOverTracks or ovlPointsOverRoutes depending on elevationChartMode ("trk",
 * "rte" or anything else). While drawLock is set, the menu edits refuse to run and show a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Http;
using System.Threading;
using System.Xml.Linq;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using System.Runtime.Versioning;

using Font = System.Drawing.Font;
using System.Runtime.CompilerServices;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ListView;
using System.Windows.Forms.DataVisualization.Charting;
using static System.Windows.Forms.LinkLabel;
using Timer = System.Windows.Forms.Timer;

namespace velmelix
{
    public partial class MainForm : Form
    {
        #region favourites menu

        // Delete an existing favourite ---------------------------------------------------------
        private void deleteFavourite(bool p_confirm)
        {
            // editedFavourite is reset first so an earlier selection is never reused; the loop
            // then takes the first favourite marker whose IsMouseOver is true, which is the one
            // under the pointer.
            editedFavourite = null;
            int c = ovlFavourites.Markers.Count;
            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver == true)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            // With no favourite under the pointer the method returns here, without a dialog and
            // without touching the overlay or the database.
            if (editedFavourite == null)
            {
                return;
            }
            // The Tag object of the chosen favourite is kept so that every overlay marker carrying
            // this same Tag can be removed below.
            var x = editedFavourite.Tag;
            int markerCount = ovlFavourites.Markers.Count;
            DialogResult rslt = DialogResult.No;
            if (editedFavourite != null)
            {
                // The favourite's name is read from the database by its id, only to show it in the
                // confirmation question.
                string s = db_manage.getFavName(editedFavourite.Tag.ToString());
                if (p_confirm == true)  // do not ask, if we are deleting a catefory and all the favourites in it.
                {
                    // Any answer other than Yes leaves the overlay and the database unchanged,
                    // although the favourites are still re-read below.
                    rslt = infoBox.Display($"Do you want to delete the favourite '{s}'?", "Delete favourite", "Yes", "No", 2);
                }
                else
                {
                    rslt = DialogResult.Yes;
                }
                if (rslt == DialogResult.Yes)
                {
                    // The loop walks backwards so that removing a marker does not shift the
                    // indices of markers that are still to be visited.
                    for (int i = markerCount - 1; i >= 0; i--)
                    {
                        if (ovlFavourites.Markers[i].Tag == x)
                        {
                            ovlFavourites.Markers.Remove(ovlFavourites.Markers[i]);
                        }
                        markerCount = ovlFavourites.Markers.Count;
                    }
                    // The Tag is turned into its string form and then into an int id, which
                    // selects the database row to delete.
                    db_manage.deleteFavourite((Convert.ToInt32($"{editedFavourite.Tag}")), true);
                    // favCollectionChanged is raised so that code watching this flag knows the
                    // favourites have changed.
                    favCollectionChanged = true;
                }
                // Favourites are re-read from the database after every confirmation answer,
                // whether Yes or No.
                db_manage.readFavourites(1, 0, -1);
            }
            else
            {
                infoBox.Display("No favourite selected", "Cannot delete favourite");
            }
            // The clicked favourite is cleared so the next menu action starts with no stale
            // selection.
            clickedFavouriteMarker = null;
        }

        // Export all favourites ---------------------------------------------------------
        private void ExportToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Opens the export dialog modally; nothing is read back from it afterwards.
            exportFavourites frmEFavourites = new exportFavourites();
            frmEFavourites.ShowDialog();
        }

        // EditFavourites ---------------------------------------------------------
        private void EditFavouritesToolStripMenuItemClick(object sender, EventArgs e)
        {

            EditFavourites editFavourites = new EditFavourites();
            // The dialog gets a delegate to SetCurrentMapPosition, so it can move the main map to
            // a chosen favourite while it is open.
            editFavourites.gotoFav = new dlgMapPositon(SetCurrentMapPosition);
            editFavourites.ShowDialog();
        }

        // SetAsStartingPoint ---------------------------------------------------------
        private void SetAsStartingPointToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Set the Routing start point marker.
            WayPoint g = GetDataFromMarker(true, true, false, false, true);
            // When GetDataFromMarker returns no position, the start marker goes to clickPosition,
            // the map point that was clicked; otherwise it goes to the marker's position.
            if (g.Position == PointLatLng.Empty)
            {
                markRouteA.Position = clickPosition;
            }
            else
            {
                markRouteA.Position = g.Position;
            }
            // The Contains check keeps markRouteA from being added to the route overlay twice when
            // the start point is moved again.
            if (!ovlRouteMarkers.Markers.Contains(markRouteA))
            {
                ovlRouteMarkers.Markers.Add(markRouteA);
            }
            markRouteA.IsVisible = true;
            // currentposition follows the new start point, and the clicked route marker is
            // cleared.
            currentposition = markRouteA.Position;
            clickedRouteMarker = null;
        }
        
        /// <summary>
        /// Works like the start-point handler, but places markRouteB, the routing destination
        /// marker, using the same fallback to clickPosition.
        /// </summary>
        private void SetAsDestinationToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Set the Routing destination point marker.
            WayPoint g = GetDataFromMarker(true, true, false, false, true);
            if (g.Position == PointLatLng.Empty)
            {
                markRouteB.Position = clickPosition;
            }
            else
            {
                markRouteB.Position = g.Position;
            }
            // markRouteB is added only once, so setting the destination again simply moves the
            // marker that is already there.
            if (!ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                ovlRouteMarkers.Markers.Add(markRouteB);
            }
            markRouteB.IsVisible = true;
            currentposition = markRouteB.Position;
            clickedRouteMarker = null;
        }

        // ShowFavourites ---------------------------------------------------------
        // Dialog pops up when 'favourites' button selected
        
        private void BtnShowFavouritesClick(object sender, EventArgs e)
        {
            // Opens the category dialog modally; the main form waits until it closes.
            ShowCategories showCatFrm = new ShowCategories();
            showCatFrm.ShowDialog();
        }

        // ShowFavouritePictures ---------------------------------------------------------
        private void ShowFavouritePicturesToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Uses the same under-the-pointer lookup as deleteFavourite to find the favourite
            // whose pictures are shown.
            editedFavourite = null;
            int c = ovlFavourites.Markers.Count;
            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver == true)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            if (editedFavourite != null)
            {
                // The marker Tag, turned into an int, is the favourite id that the picture form
                // loads.
                int gid = Convert.ToInt32($"{editedFavourite.Tag}");
                showPictures showPics = new showPictures(gid);
                // The form is shown only if its constructor left it undisposed, because a disposed
                // form cannot be shown.
                if (showPics.IsDisposed == false)
                {
                    showPics.ShowDialog();
                }
            }
            else
            {
                infoBox.Display("No favourite selected", "Cannot show pictures");
            }
            clickedFavouriteMarker = null;
        }

        // Buy a license ---------------------------------------------------------
        private void BuyALicenseKeyToolStripMenuItemClick(object sender, EventArgs e)
        {
            // This handler only shows a notice; no purchase or license code runs.
            infoBox.Display("We are restructuring the license system.\n" +
                              "At the moment you cannot buy a license,\n" +
                              "but around july 15, we publish a new version to enable\n" +
                              "this function again, so stay tuned...", "You cannot buy a license today");
        }

        // AddToWeatherView in Favourites menu ---------------------------------------------------------
        private void AddToWeatherViewToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Uses the same lookup of the favourite under the pointer before it is added to the
            // weather report.
            editedFavourite = null;
            int c = ovlFavourites.Markers.Count;
            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver == true)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            if (editedFavourite != null)
            {
                int fId = Convert.ToInt32($"{editedFavourite.Tag}");
                // Marks the favourite in the settings database through the static helper below.
                addToWeatherReport(fId);
            }
            else
            {
                infoBox.Display("No favourite selected", "Cannot add favourite to the weather report");
            }
            clickedFavouriteMarker = null;
        }

        // Add a weather station to the weather report
        public static void addToWeatherReport(int p_favId)
        {
            // The id is an int, so the statement becomes text such as "... WHERE fa_id = 42;". It
            // only sets fa_weather to 1 and never clears it.
            string sql1 = "UPDATE favourites SET fa_weather = 1 WHERE fa_id = " + p_favId.ToString() + ";";
            SQLiteCommand cmd2 = new SQLiteCommand(sql1, db_manage.cnSettings);
            // The shared settings connection is opened only when it is not already open, and it is
            // closed after the update whatever its earlier state was.
            if(db_manage.cnSettings.State != ConnectionState.Open)
            {
                db_manage.cnSettings.Open();
            }
            cmd2.ExecuteNonQuery();
            db_manage.cnSettings.Close();
        }

        #endregion favourites menu


        #region track menu

        /// <summary>
        /// Shows a given distance in km with one decimal, for callers that already have a route
        /// distance.
        /// </summary>
        private void updateDistancelabel(double p_distance)
        {
            lblDistanceGPXTrack.Text = geoTools.formattedLength(p_distance, "km",1,false);
        }

        /// <summary>
        /// This overload takes a track index, works out the whole-track distance and shows it with
        /// two decimals.
        /// </summary>
        private void updateDistancelabel(int p_workTrackIndex)
        {
            if(workTrackIndex >= TrackList.Count)
            { 
                return;
            }
            double d;
            // A negative index means there is no active track, so the distance text is cleared and
            // both labels are hidden.
            if (p_workTrackIndex < 0)
            {
                lblDistanceGPXTrack.Text = "";
                lblDistanceGPXTrack.Visible = false;
                lblGPXTrack.Visible = false;
                return;
            }
            else
            {
                // The distance is summed over the track in TrackList at the given index.
                d = geoTools.wholeTrackDistance(TrackList[p_workTrackIndex]);
            }
            lblDistanceGPXTrack.Text = geoTools.formattedLength(d, "km", 2, false);
            lblDistanceGPXTrack.Visible = true;
            lblGPXTrack.Visible = true;
        }

        // Add a trackpoint (usually when track is paused) ----------------------------------------
        private void AddATrackpointToolStripMenuItemClick(object sender, EventArgs e)
        {
            // While tracks are locked, the edit is refused with a hint on how to unlock them.
            if(drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // insertTrackpoint works from clickedTrackpointMarker and the active track given by
            // workTrackIndex.
            insertTrackpoint();
        }

        // Remove an existing trackpoint (usually when track is paused) ----------------------------------------
        private void RemoveATrackpointToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // removeTrackpoint does the removal; the lock check above is the only guard here.
            removeTrackpoint();
        }

        // Remove existing hybrid route (so we can clear the trackpoints from the map) ----------------------------------------
        public static void removeRouteTrack()
        { 
            // The highlighted trackpoint for the current chart mode is cleared first. Route point
            // markers are removed only in "rte" mode.
            removeHighlightedTrackpoint(elevationChartMode);
            if (elevationChartMode == "rte")
            {
                int c = ovlPointsOverRoutes.Markers.Count;
                if (c == 0)
                {
                    return;
                }
                // The loop starts at index c and re-reads the count on every pass, removing only
                // indices below it. For example, with 3 markers, i=3 is skipped and then indices
                // 2, 1 and 0 are removed, which empties the overlay.
                for (int i = c; i >= 0; i--)
                {
                    c = ovlPointsOverRoutes.Markers.Count;
                    if (c == 0)
                    {
                        return;
                    }
                    if (c > 0 && i < c)
                    {
                        ovlPointsOverRoutes.Markers.RemoveAt(i);
                    }
                }
            }
        }

        // RemoveTrack ---------------------------------------------------------
        private void RemoveTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Does nothing when there is no active track.
            if(workTrackIndex < 0)
            {
                return;
            }
            if(drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // The track's point markers are removed while workTrackIndex still points at it,
            // before the list entries shift.
            removeTrackpointsFromMap(workTrackIndex);
            // All track lines are cleared; PaintAllTracks below redraws the tracks that remain.
            ovlTracks.Routes.Clear();
            // Removing the entry moves later tracks down by one, so removing index 1 of 3 turns
            // the old track 2 into track 1.
            TrackList.RemoveAt(workTrackIndex);
            clickedTrackpointMarker = null;
            if(TrackList.Count < 1)
            {
                showHideDistancePanel(false);
            }
            // With -1 no track is accentuated. PaintAllTracks also resets each track's Index and
            // trackIndex to its new list position.
            PaintAllTracks(true, -1);
            if(TrackList.Count > 0)
            {
                // The first remaining track becomes the active one, or -1 is used when the list is
                // empty.
                workTrackIndex = 0;
            }
            else
            {
                workTrackIndex = -1;
            }
            // Draw mode is stopped because the track being drawn may be the one that was removed.
            if (drawMode == true)
            {
                stopDrawMode();
            }
            // The track edit form is refreshed so it shows the new list.
            RefreshTrackEditFormContents();
        }

        // Remove all trackpoints after this point ---------------------------------------
        private void RemoveTrackAfterThisPointToolStripMenuItemClick(object sender, EventArgs e) 
        {
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // A snapshot of the clicked point's track is pushed before the edit so the change can
            // be undone.
            undoStack.Push(TrackList[clickedTrackpointMarker.trackIndex].TrackClone());
            // The clicked marker gives both the point's position in its track and the index of
            // that track in TrackList.
            int trackPointNumber = clickedTrackpointMarker.sequenceNr;
            int trIdx = clickedTrackpointMarker.trackIndex;

            workTrackIndex = trIdx;
            // Clicking the first point would leave a single point after the cut, so the whole
            // track is removed instead and the distance panel is hidden.
            if (trackPointNumber == 0)
            {
                RemoveTrackToolStripMenuItemClick(null, null);
                clickedTrackpointMarker = null;
                showHideDistancePanel(false);
                return;
            }
            // The points after the clicked one are removed. For example, with 10 points and point
            // 3 clicked, 6 points are removed starting at index 4, leaving points 0 to 3; their
            // sequence numbers stay valid.
            TrackList[workTrackIndex].TrackPoints.RemoveRange(trackPointNumber + 1, TrackList[workTrackIndex].TrackPoints.Count - trackPointNumber - 1);
            // A route is built from the shortened track only to get its distance for the label.
            GeoRoute dr_route = geoTools.makeRouteFromTrack(TrackList[workTrackIndex],null);
            if (dr_route == null)
            {
                TrackList[workTrackIndex] = null;
            }
            updateDistancelabel(dr_route.Distance);
            // All tracks are repainted and the edited track is accentuated as the active one.
            PaintAllTracks(true, workTrackIndex);
            // The properties panel shows the data of the shortened track.
            updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
            MainMapControl.Invalidate();
            clickedTrackpointMarker = null;
        }

        // Remove all trackpoins before this point ---------------------------------------
        private void RemoveTrackBeforeThisPointToolStripMenuItemClick(object sender, EventArgs e) 
        {
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // The clicked point's track becomes the active one before its undo snapshot is taken.
            workTrackIndex = clickedTrackpointMarker.trackIndex;
            undoStack.Push(TrackList[workTrackIndex].TrackClone());
            int trackPointNumber = clickedTrackpointMarker.sequenceNr;
            // Clicking the last point would leave a single point, so the whole track is removed
            // instead.
            if (trackPointNumber == TrackList[workTrackIndex].TrackPoints.Count - 1)
            {
                RemoveTrackToolStripMenuItemClick(null,null);
                clickedTrackpointMarker = null;
                showHideDistancePanel(false);
                return;
            }
            // The points before the clicked one are removed. For example, with 10 points and point
            // 3 clicked, points 0 to 2 go, and the clicked point becomes index 0 of the 7 left.
            TrackList[workTrackIndex].TrackPoints.RemoveRange(0,trackPointNumber);
            // The points are renumbered from 0 because every remaining point has moved down.
            for (int i = 0; i < TrackList[workTrackIndex].TrackPoints.Count; i++)
            {
                TrackList[workTrackIndex].TrackPoints[i].sequenceNr = i;
            }
            // A route is built from the shortened track only to get its distance for the label.
            GeoRoute dr_route = geoTools.makeRouteFromTrack(TrackList[workTrackIndex], null);
            if (dr_route == null)
            {
                TrackList[workTrackIndex] = null;
            }
            updateDistancelabel(dr_route.Distance);
            PaintAllTracks(true, workTrackIndex);
            updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);

            MainMapControl.Invalidate();
            clickedTrackpointMarker = null;
        }

        /// <summary>
        /// Adds up the routes in all five route overlays; a total of zero means no route is shown
        /// on the map.
        /// </summary>
        private static int routesCount()
        {
            return ovlRouteORS.Routes.Count
                   + ovlRouteGoogle.Routes.Count
                   + ovlRouteMapQuest.Routes.Count
                   + ovlRouteMapQuestShortest.Routes.Count
                   + ovlHybridRoutesAutomatic.Routes.Count;
        }

        // ShowTrackElevationChart ---------------------------------------------------------
        private void ShowTrackElevationChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Shows a short message when there is no valid active track.
            if (TrackList == null || TrackList.Count == 0 || workTrackIndex < 0 || workTrackIndex > TrackList.Count - 1)
            {
                showWait("No track to show", 3000);
                return;
            }
            // remove track and points from the last route that was selected:
            if (routesCount() > 0)
            {
                // Any route on the map is deleted first, so that a route and a track are not shown
                // together while the track chart is open.
                BtnDeleteRouteClick(null, null);
            }
            // The track's Length is refreshed from the Distance of a fresh clone before the chart
            // reads it.
            TrackList[workTrackIndex].Length = TrackList[workTrackIndex].TrackClone().Distance;
            // If fewer than six points have a non-zero elevation, elevationUpdate(true) is called
            // before the chart is drawn.
            if(trackHasElevationData(TrackList[workTrackIndex]) == false)
            {
                elevationUpdate(true);
            }
            // "trk" mode sends painted point markers, and their removal, to ovlPointsOverTracks.
            elevationChartMode = "trk";
            elechrt = new elevationChart(TrackList[workTrackIndex],"track");
            // The chart is shown only when the active track has at least two points.
            if (workTrackIndex > -1 && TrackList.Count > 0 && workTrackIndex < TrackList.Count && TrackList[workTrackIndex].TrackPoints.Count > 1)
            {
                elechrt.setTrack(TrackList[workTrackIndex]);
                elechrt.Show();
                elechrt.Invalidate();
            }
        }

        // ShowElevationChart (Route) ---------------------------------------------------------
        private void ShowRouteElevationChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A hybrid route with segments takes precedence and gets its own chart.
            if(HrMain.SegmentCount > 0)
            {
                showWait("Showing hybrid route elevation chart", 2000);
                ShowHybridRouteElevationChart();
                return;
            }
            if (routesCount() < 1)
            {
                showWait("No route to show", 3000);
                return;
            }
            // The route chart is refused while a track is active on the map.
            if(TrackList != null && TrackList.Count > 0 && workTrackIndex > -1)
            {
                showWait("Please remove tracks from the map first", 3000);
                return;
            }
            // The modal selectRoute dialog returns the chosen route through ReturnRoute; null
            // stops here.
            selectRoute f = new selectRoute();
            f.ShowDialog();
            GeoRoute dr_route = f.ReturnRoute;
            if (dr_route == null)
            {
                infoBox.Display("Route seems empty, chart cannot be shown");
                return;
            }
            showWait("Retrieving elevation data ...", 3000);
            // The chosen route is turned into a track so the elevation chart can use it, and the
            // route's name becomes the track's description.
            rteTrack = geoTools.makeTrackFromRoute(dr_route, true);
            rteTrack.Description = dr_route.Name;
            // "rte" mode makes paintTrackpoints put the markers on ovlPointsOverRoutes, which
            // removeRouteTrack clears later.
            elevationChartMode = "rte";
            paintTrackpoints(rteTrack, false);
            elechrt = new elevationChart(rteTrack,"route");
            if (rteTrack.TrackPoints.Count > 1)
            {
                elechrt.setTrack(rteTrack);
                elechrt.Show();
                elechrt.Invalidate();
            }
        }

        // Does the track have elevation data? If < 6 points with an elevation, consider the track has no elevation data.
        private bool trackHasElevationData(Track p_track)
        {
            // Counts points with a non-zero elevation and stops at the sixth one: 5 such points
            // give false and 6 give true. An elevation of exactly 0 counts as missing.
            bool hasData = false;
            int cntr = 0;
            for(int i = 0; i < p_track.TrackPoints.Count; i++)
            {
                if(p_track.TrackPoints[i].elevation != 0)
                {
                    cntr++;
                    if(cntr > 5)
                    {
                        hasData = true;
                        break;
                    }
                }
            }
            return hasData;
        }

        // Speed chart -------------------------------------------
        private void ShowSpeedChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (TrackList == null || TrackList.Count == 0 || workTrackIndex < 0 || workTrackIndex > TrackList.Count - 1)
            {
                showWait("No track to show", 3000);
                return;
            }
            // Only the first point's time is checked; if it is null or empty, the track is treated
            // as having no time data.
            if (TrackList[workTrackIndex].TrackPoints[0].time == null || TrackList[workTrackIndex].TrackPoints[0].time == String.Empty)
            {
                infoBox.Display($"This track does not contain time or speed information,\nSpeed chart cannot be calculated", "No time or speed data");
                return;
            }
            // The speed chart receives the track and the distance taken from a clone of it.
            speedChart spdchrt = new speedChart(TrackList[workTrackIndex], TrackList[workTrackIndex].TrackClone().Distance);
            spdchrt.ShowDialog();
        }

        // Used locally in ShowTrackElevationChart ---------------------------------------
        private void accentuateTrack(int p_trackIndex)
        {
            // Place a yellow dashed line over the track:
            if (p_trackIndex < 0 || p_trackIndex >= TrackList.Count)
            {
                return;
            }
            // The accent overlay is cleared so that only one track is highlighted at a time.
            ovlRouteAccent.Clear();
            Pen p1 = new Pen(Color.Yellow, 3);
            // The dash and gap lengths are measured in multiples of the pen width, which here is
            // 3.
            p1.DashPattern = new float[] { 1.2F, 3.5F };
            // The clone gets the yellow dashed stroke and is added to the accent overlay, where it
            // is drawn over the track.
            Track ta = TrackList[p_trackIndex].TrackClone();
            ta.Stroke = p1;
            ta.IsHitTestVisible = true;
            ovlRouteAccent.Routes.Add(ta);
            MainMapControl.Invalidate();
            // The distance label is switched to the accentuated track.
            updateDistancelabel(p_trackIndex);
        }

        // PaintTracks all paints all tracks and their trackpoints  ---------------------------------------
        public void PaintAllTracks(bool p_removeAll, int p_activeTrackIndex)
        {
            // p_removeAll clears the track lines, the accent and the track point overlays before
            // everything is repainted.
            if(p_removeAll)
            {
                ovlTracks.Clear();
                ovlRouteAccent.Clear();
                ovlPointsOverTracks.Clear();
                MainMapControl.Invalidate();
            }
            int count = TrackList.Count;
            if(count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (TrackList[i] != null)
                    {
                        // Null entries and tracks with fewer than two points are skipped, and
                        // their Index is not updated.
                        if (TrackList[i].TrackPoints.Count > 1)
                        {
                            // Index and each point's trackIndex are reset to the list position, so
                            // lookups such as TrackList[clickedTrackpointMarker.trackIndex] still
                            // match after a track has been removed.
                            TrackList[i].Index = i;
                            foreach (TrackPoint tptmp in TrackList[i].TrackPoints)
                            {
                                tptmp.trackIndex = i;
                            }
                            // Each track is redrawn with its points but without accent; only the
                            // track at p_activeTrackIndex is accentuated, just below.
                            paintTrackWithTrackpoints(TrackList[i], true, true, true, true, false, false);
                            if (i == p_activeTrackIndex)
                            {
                                accentuateTrack(p_activeTrackIndex);
                            }
                        }
                    }
                }
            }
        }

        public void paintTrackWithTrackpoints(Track p_gpxTrack, bool p_removeTrack, bool p_removePoints, bool p_paintTrack, bool p_paintPoints, bool p_paintShadowPoints, bool p_accentuate)
        {
            // A null track shows an error box and paints nothing.
            if(p_gpxTrack == null)
            {
                infoBox.Display("Error 2523");
                return;
            }
            if(p_gpxTrack.TrackPoints.Count < 1)
            {
                return;
            }
            Track t = p_gpxTrack.TrackClone();
            // Old drawings are removed only when the overlay has routes and the track's Index is
            // below the route count.
            if (ovlTracks.Routes.Count > 0 && p_gpxTrack.Index < ovlTracks.Routes.Count)
            {
                // Remove the track and the trackpoints
                if (p_removeTrack)
                {
                    int c = ovlTracks.Routes.Count;
                    for (int i = 0; i < c; i++)
                    {
                        // A route's Tag is matched against the track Index; only the first match
                        // is removed, and the accent overlay is cleared with it.
                        if (Convert.ToInt32(ovlTracks.Routes[i].Tag) == (p_gpxTrack.Index))
                        {
                            ovlTracks.Routes.RemoveAt(i);
                            ovlRouteAccent.Routes.Clear();
                            break;
                        }
                    }
                }
                if (p_removePoints)
                {
                    removeTrackpointsFromMap(p_gpxTrack.Index);
                }
            }
            // Paint the track and the trackpoints
            if (p_paintTrack && t.Points.Count >= 2)
            {
                // The clone is what goes onto ovlTracks, and it is accentuated when asked.
                ovlTracks.Routes.Add(t);
                if (p_accentuate && t.Points.Count > 1)
                {
                    accentuateTrack(t.Index);
                }
            }
            // The points are painted from p_gpxTrack itself, not from the clone.
            if (p_paintPoints)
            {
                paintTrackpoints(p_gpxTrack, p_paintShadowPoints);   // false: only active points
                if (p_accentuate)
                {
                    updateDistancelabel(t.Distance);
                }
            }
            // The properties panel is updated on every call, even when nothing was painted.
            updatePropertiesPanelActiveTrack(t);
            // The map is zoomed to fit routes only when auto-zoom is on, and never in draw mode.
            if (autoZoomToRoute && !drawMode)
            {
                MainMapControl.ZoomAndCenterRoutes(null);
            }
            MainMapControl.Invalidate();
        }

        public void paintTrackpoints(Track p_track, bool p_paintInactivePoints)
        {
            // The track's old markers are removed first, so that repainting does not leave
            // duplicates.
            removeTrackpointsFromMap(p_track.Index);
            // The point list depends on ShowGradients, so the marker set can change with that
            // setting.
            List<TrackPoint> tplst = geoTools.getTrackpointsList(p_track, ShowGradients);

            foreach (TrackPoint g in tplst)
            {
                // In "trk" mode, points with status "i" are added only when p_paintInactivePoints
                // is true. In "rte" mode every point goes to the route overlay, and in any other
                // mode every point goes to the track overlay.
                if (elevationChartMode == "trk")
                {
                    if (p_paintInactivePoints || g.status != "i")
                    {
                        ovlPointsOverTracks.Markers.Add(g);
                    }
                }
                else if (elevationChartMode == "rte")
                {
                    ovlPointsOverRoutes.Markers.Add(g);
                }
                else
                {
                    ovlPointsOverTracks.Markers.Add(g);
                }
            }
            if (drawMode)
            {
                // In draw mode the track point overlay is made visible, so new points show up at
                // once.
                ovlPointsOverTracks.IsVisibile = true;
            }
        }

        // Remove trackpoints from the map only
        public void removeTrackpointsFromMap(int p_trackIndex)
        {
            // Any highlighted trackpoint for the current chart mode is cleared before markers are
            // removed.
            if (elevationChartMode != "")
            {
                removeHighlightedTrackpoint(elevationChartMode);
            }
            if (p_trackIndex < 0)
            {
                return;
            }
            int c = ovlPointsOverTracks.Markers.Count;
            if (c == 0)
            {
                return;
            }
            // The loop runs from c down to 0 and re-reads the count each pass, so indices that
            // become too large are skipped.
            for (int i = c; i >= 0; i--)
            {
                c = ovlPointsOverTracks.Markers.Count;
                if (c == 0)
                {
                    return;
                }
                if (c > 0 && i < c)
                {
                    // Each marker's Tag is turned into an int and compared, as text, with the
                    // track index; a Tag of 2 matches track 2 only.
                    if (Convert.ToInt32($"{ovlPointsOverTracks.Markers[i].Tag}").ToString() == p_trackIndex.ToString())
                    {
                        ovlPointsOverTracks.Markers.RemoveAt(i);
                    }
                }
            }
            MainMapControl.Invalidate();
        }


        // Remove trackpoints from the map only by track
        public void removeTrackpointsFromMap(Track p_track)
        {
            // Unlike the index overload, this one clears every marker in the overlay for the
            // current mode, whatever track it belongs to; with an empty mode nothing is removed.
            if (elevationChartMode != "")
            {
                removeHighlightedTrackpoint(elevationChartMode);
            }
            // A null track or one with fewer than two points leaves all markers in place.
            if (p_track == null || p_track.TrackPoints.Count < 2)
            {
                return;
            }
            if (elevationChartMode == "trk")
            {
                int c = ovlPointsOverTracks.Markers.Count;
                if (c == 0)
                {
                    return;
                }
                for (int i = c; i >= 0; i--)
                {
                    c = ovlPointsOverTracks.Markers.Count;
                    if (c == 0)
                    {
                        return;
                    }
                    if (c > 0 && i < c)
                    {
                        ovlPointsOverTracks.Markers.RemoveAt(i);
                    }
                }
            }
            if (elevationChartMode == "rte")
            {
                int c = ovlPointsOverRoutes.Markers.Count;
                if (c == 0)
                {
                    return;
                }
                for (int i = c; i >= 0; i--)
                {
                    c = ovlPointsOverRoutes.Markers.Count;
                    if (c == 0)
                    {
                        return;
                    }
                    if (c > 0 && i < c)
                    {
                        ovlPointsOverRoutes.Markers.RemoveAt(i);
                    }
                }
            }
        }

        // Insert a new trackpoint between trackpoints
        // or at the end when a trackpoint is clicked from the RtMenu  ---------------------------------------
        public void insertTrackpoint()
        {
            // A snapshot of the active track is pushed first so the insertion can be undone.
            undoStack.Push(TrackList[workTrackIndex].TrackClone());
            // The method continues when a marker was clicked or when mouseIsOverTrackpointMarker
            // returns true.
            if (clickedTrackpointMarker == null && !mouseIsOverTrackpointMarker())
            {
                return;
            }
            int tpNum = clickedTrackpointMarker.sequenceNr;
            double lat = clickedTrackpointMarker.Position.Lat;
            double lon = clickedTrackpointMarker.Position.Lng;
            double lat2 = 0;
            double lon2 = 0;
            bool appendMode = false;

            // On the last point, the new point continues the last segment by the same step. For
            // example, a previous point at (50.0, 4.0) and a clicked point at (50.1, 4.2) give
            // (50.2, 4.4). On a track of one point the new point starts on the clicked one.
            if (clickedTrackpointMarker.sequenceNr >= TrackList[workTrackIndex].TrackPoints.Count - 1)
            {
                appendMode = true;
                double lat0 = TrackList[workTrackIndex].TrackPoints[Math.Max(clickedTrackpointMarker.sequenceNr - 1, 0)].Position.Lat;
                double lon0 = TrackList[workTrackIndex].TrackPoints[Math.Max(clickedTrackpointMarker.sequenceNr - 1, 0)].Position.Lng;
                lat2 = lat + (lat - lat0);
                lon2 = lon + (lon - lon0);
            }
            else
            {
                // Between two points, the new point goes halfway to the next one: (50.0, 4.0) and
                // (50.2, 4.4) give (50.1, 4.2).
                double lat1 = TrackList[workTrackIndex].TrackPoints[clickedTrackpointMarker.sequenceNr + 1].Position.Lat;
                double lon1 = TrackList[workTrackIndex].TrackPoints[clickedTrackpointMarker.sequenceNr + 1].Position.Lng;
                lat2 = (lat + lat1) / 2;
                lon2 = (lon + lon1) / 2;
            }
            // The new point gets the "new" marker graphic and the sequence number right after the
            // clicked point.
            TrackPoint tpnew = new TrackPoint(new PointLatLng(lat2, lon2),
                                              ValteLor.MakeGraphic.trackpoint("new"),
                                              (tpNum + 1));
            if (autoRetrieveElevation)
            {
                // The fetched elevation is converted to a double. Without auto-retrieval it stays
                // 0, which trackHasElevationData treats as missing.
                tpnew.elevation = Convert.ToDouble(getElevation(lat2, lon2));
            }
            else
            {
                tpnew.elevation = 0;
            }
            tpnew.time = "";
            // Status "n" is not "i", so paintTrackpoints always shows this point in "trk" mode.
            tpnew.status = "n";
            tpnew.lastEdit = "a";

            if (appendMode == true)
            {
                TrackList[workTrackIndex].AddTrackpoint(tpnew);   // add on the end
            }
            else
            {
                // Inside the track the point is inserted directly after the clicked one.
                TrackList[workTrackIndex].TrackPoints.Insert(tpNum + 1, tpnew);   // add inside the track
            }

            int c = TrackList[workTrackIndex].TrackPoints.Count;
            // Renumbering starts at the clicked point: with point 3 clicked, the new point becomes
            // 4 and the old point 4 becomes 5.
            for (int i = tpNum; i < c; i++)
            {
                TrackList[workTrackIndex].TrackPoints[i].sequenceNr = i;
            }
            tpnew.trackIndex = workTrackIndex;

            // The whole track is repainted and accentuated, which also updates the distance label.
            paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
            clickedTrackpointMarker = null;
        }

        // Add a trackpoint by double-clicking the map
        // In drawMode, add when the marker 'new' is used
        private void addTrackpoint(int p_x, int p_y)
        {
            // There is no track to add to when no track is active.
            if(workTrackIndex < 0)
            {
                return;
            }
            // The lock blocks double-click adding only outside draw mode; in draw mode points can
            // still be added.
            if (drawLock && !drawMode)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            undoStack.Push(TrackList[workTrackIndex].TrackClone());
            // Trackpoint display is switched on so the new point is visible.
            ShowTrackpoints = true;
            // The clicked screen pixel is converted to a map latitude and longitude.
            PointLatLng ptln = MainMapControl.FromLocalToLatLng(p_x, p_y);

            TrackPoint tp = new TrackPoint(ptln, ValteLor.MakeGraphic.trackpoint("normal"));
            tp.Position = ptln;
            tp.status = "e";
            tp.lastEdit = "a";
            tp.trackIndex = workTrackIndex;
            tp.Tag = workTrackIndex;
            // The point gets the next free index, which equals the current point count; the loop
            // below renumbers all points anyway.
            tp.sequenceNr = TrackList[workTrackIndex].TrackPoints.Count;
            oldPosition = ptln;

            if (autoRetrieveElevation)
            {
                // The elevation is fetched for the clicked position when auto-retrieval is on;
                // otherwise it is 0.
                tp.elevation = Convert.ToDouble(getElevation(ptln.Lat, ptln.Lng));
            }
            else
            {
                tp.elevation = 0;
            }
            if (workTrackIndex >= 0)
            {
                TrackList[workTrackIndex].AddTrackpoint(tp);
                int iTemp = 0;
                // All points are renumbered from 0 after the append, so sequence numbers match
                // list positions.
                foreach (TrackPoint tpt in TrackList[workTrackIndex].TrackPoints)
                {
                    tpt.sequenceNr = iTemp;
                    iTemp++;
                }
                paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
                // When the magnifier is on, it moves to the newly added point.
                if (mapIsMagnified)
                {
                    magnifyMapTo(ptln, 1000, false);
                }
            }
        }
        #endregion trackmenu
    }
}
