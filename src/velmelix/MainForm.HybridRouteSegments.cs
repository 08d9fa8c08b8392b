/*
 * Lets the user edit a hybrid route on the map: a chain of waypoints joined by route segments,
 * held in HrMain and drawn on two overlays. Segment i runs from waypoint i to waypoint i+1, so
 * inserting or recalculating a segment reads both end waypoints and keeps the two lists in step.
 * Each edit follows the same order: change HrMain, remove the old segment from
 * ovlHybridRoutesAutomatic, add the stored segment again, then call cross4 when crossmapzzRunning.
 * Manual segments also show each route point as a marker on ovlHybridRouteManual, tagged with its
 * segment id, and that overlay is hidden outside hybridRoutingState 1. The rest of the file covers
 * the routing dialog, route import, the elevation chart, anchor lines, device location and a
 * string-command dispatcher used by track dialogs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Timer = System.Windows.Forms.Timer;
using ValteLor;

namespace velmelix
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region hybrid routing
        /// <summary>
        /// Splits the clicked segment at clickPosition into two calculated segments. For example,
        /// with waypoints 0..2, a click on segment 1 gives r1 from waypoint 1 to the click and r2
        /// from the click to waypoint 2; because 1 equals SegmentCount-1, r2 is appended, and the
        /// new waypoint goes in at index 2.
        /// </summary>
        private void InsertHRWaypoint()
        {
            if ((ClickedHRSegmentRoute is null)) { return; }
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 2500);
                return;
            }
            int segment_Id = ClickedHRSegmentRoute.UniqueId;
            int segmentIdx = HrMain.GetRouteSegmentIndexById(segment_Id);
            // The old segment is hidden rather than removed, so every failure path below can show
            // it again unchanged.
            ShowHideHybridRouteFromOverlayAutomaticById(segment_Id, false);
            // A temporary "+" marker shows where the split will happen while the two routes are
            // being calculated.
            Bitmap b1 = ValteLor.MakeGraphic.txtBitmap("+", "+");
            var m1 = new WayPoint("", clickPosition, 0, b1, "HR");
            ovlHybridRoutesAutomatic.Markers.Add(m1);
            if (mapIsMagnified) { magnifyMapTo(PointLatLng.Empty, 1000, false); }
            RouteSegment r1;
            RouteSegment r2;
            try
            {
                r1 = MakeRouteSegmentForHybridRouting(
                        segmentIdx, HrMain.Waypoints[segmentIdx].Position,
                        clickPosition, ValteLor.RouteTypes.HRautomaticSegment);
                // A result with fewer than two route points counts as a failed calculation; the
                // preview marker is removed and the original segment is shown again.
                if (r1.Routepoints.Count < 2)
                {
                    ovlHybridRoutesAutomatic.Markers.Remove(m1);
                    ShowHideHybridRouteFromOverlayAutomaticById(segment_Id, true);
                    return;
                }
                else { ovlHybridRoutesAutomatic.Routes.Add(r1); }
                // Waits 200 ms before the second route calculation.
                System.Threading.Thread.Sleep(200);
                r2 = MakeRouteSegmentForHybridRouting(segmentIdx + 1,
                        clickPosition, HrMain.Waypoints[segmentIdx + 1].Position,
                        ValteLor.RouteTypes.HRautomaticSegment);
                // If the second half fails, r1 is also taken off the overlay, because it was added
                // as a preview above.
                if (r2.Routepoints.Count < 2)
                {
                    ovlHybridRoutesAutomatic.Markers.Remove(m1);
                    ovlHybridRoutesAutomatic.Routes.Remove(r1);
                    ShowHideHybridRouteFromOverlayAutomaticById(segment_Id, true);
                    return;
                }                
            }
            catch (System.Exception ex)
            {
                ValteLor.infoBox.Display("Cannot insert route segments: " + ex.Message);
                return;
            }

            // Both calculations succeeded. The preview marker and the old segment are dropped, and
            // r1 replaces the old segment at the same index. It is removed from the overlay and
            // added again after being stored in HrMain.
            ovlHybridRoutesAutomatic.Markers.Remove(m1);
            removeHybridRouteFromOverlayAutomaticById(segment_Id);
            ovlHybridRoutesAutomatic.Routes.Remove(r1);
            HrMain.SetRouteSegmentByIndex(segmentIdx, r1);
            ovlHybridRoutesAutomatic.Routes.Add(r1);
            // InsertRouteSegment is used only when a segment already follows; at the last index,
            // r2 is appended instead.
            if (segmentIdx == HrMain.SegmentCount - 1)
                HrMain.AddRouteSegment(r2);
            else
                HrMain.InsertRouteSegment(r2, segmentIdx + 1);
            ovlHybridRoutesAutomatic.Routes.Add(r2);
            Bitmap b2 = ValteLor.MakeGraphic.numberBitmap("HRwpt", segmentIdx + 1);
            WayPoint m2 = new WayPoint("", clickPosition, 0,b2, "HR");
            // The marker offset is taken from the Point that numberBitmap stores in the bitmap's
            // Tag.
            m2.Offset = (Point)m2.BackgroundImage.Tag;
            m2.Status = "a";
            m2.SequenceNr = segmentIdx + 1;
            m2.Use = "hrm";
            m2.Name = "Waypoint " + m2.SequenceNr.ToString();
            m2.Address = "";
            m2.Description = "";
            // When enabled, a modal dialog lets the user set name, address and description before
            // the waypoint is stored.
            if (hybridRouteAskWaypointName)
            {
                waypointNameHR p = new waypointNameHR(m2.Position, m2.Name, m2.Address, m2.Description);
                p.ShowDialog();
                m2.Name = p.wpName;
                m2.Address = p.wpAddress;
                m2.Description = p.wpDescription;
            }
            m2 = WayPoint.AddHrWaypointTooltip(m2);
            // Inserting at segmentIdx+1 keeps waypoint i as the start of segment i.
            // RefreshHRWaypointNumbers then renumbers the markers after the insertion point.
            HrMain.Waypoints.Insert(segmentIdx + 1, m2);
            ovlHybridRoutesAutomatic.Markers.Add(m2);
            RefreshHRWaypointNumbers();
            if (crossmapzzRunning) { cross4.syncHRouteWaypoints(); }
        }

        /// <summary>
        /// Replaces a manually plotted segment with a calculated one, only after the user chooses
        /// Continue.
        /// </summary>
        private void ConvertManualSegmentToAuto_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result2 = ValteLor.infoBox.Display(
                "The route segment will be recalculated and will\n" +
                "no longer follow the manually plotted points.\n" +
                "If the start or end of the segment is far from a road, recalculation may fail.\n" +
                "Do you want to continue?",
                "WARNING: manual route segment will be changed!",
                "Continue", System.Windows.Forms.DialogResult.Yes,
                "Cancel", System.Windows.Forms.DialogResult.Cancel, 2);
            if (result2 == System.Windows.Forms.DialogResult.Cancel) { return; }
            int segment_Id = ClickedHRSegmentRoute.UniqueId;
            int segmentIdx = HrMain.GetRouteSegmentIndexById(segment_Id);
            // A negative index means the clicked route is no longer in HrMain.
            if (segmentIdx < 0) { return; }
            RecalculateHybridRouteSegment(segmentIdx);
            // RecalculateHybridRouteSegment stores a new segment only on success. A segment still
            // of manual type therefore means it was not replaced, and its manual point markers
            // must stay.
            if (HrMain.GetRouteSegmentByIndex(segmentIdx).RouteType == ValteLor.RouteTypes.HRmanualSegment) { return; }
            RemoveHrRoutepointsFromOverlay(segment_Id);
            HrMain.SetRouteType(segmentIdx, ValteLor.RouteTypes.HRautomaticSegment);
        }

        /// <summary>
        /// Switches the clicked segment to manual editing. Its route points become draggable
        /// markers on ovlHybridRouteManual, and the segment keeps its current geometry.
        /// </summary>
        private void ConvertAutomaticSegmentToManual_Click(object sender, EventArgs e)
        {
            int p_segment_id = ClickedHRSegmentRoute.UniqueId;
            // The segment is looked up by the Index stored on the clicked route, not through
            // GetRouteSegmentIndexById as in the other handlers.
            int p_segmentIndex = ClickedHRSegmentRoute.Index;
            // rs is read before the type change. Its route points are used below to create the
            // manual markers.
            RouteSegment rs = HrMain.GetRouteSegmentByIndex(p_segmentIndex);
            HrMain.SetRouteType(p_segmentIndex, ValteLor.RouteTypes.HRmanualSegment);
            removeHybridRouteFromOverlayAutomaticById(p_segment_id);
            // The segment is removed and added again so the overlay redraws it after the type
            // change.
            ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(p_segmentIndex));
            foreach (RoutePoint rp in rs.Routepoints) { ovlHybridRouteManual.Markers.Add(rp); }
            // The new markers stay hidden unless the routing state is 1.
            if (hybridRoutingState != 1) { ovlHybridRouteManual.IsVisibile = false; }
        }

        /// <summary>
        /// Removes every manual-overlay marker that belongs to one segment. Every marker there is
        /// cast to RoutePoint.
        /// </summary>
        public void RemoveHrRoutepointsFromOverlay(int p_segmentId)
        {
            // The loop runs backwards so that RemoveAt does not shift markers that have not been
            // checked yet.
            for (int i = ovlHybridRouteManual.Markers.Count - 1; i >= 0; i--)
            {
                RoutePoint rp = (RoutePoint)ovlHybridRouteManual.Markers[i];
                if (rp.SegmentId == p_segmentId) { ovlHybridRouteManual.Markers.RemoveAt(i); }
            }
        }

        /// <summary>
        /// Recalculates the clicked segment between its two existing waypoints. It needs a network
        /// connection and does nothing if the segment id is not found.
        /// </summary>
        private void RecalculateHrSegment_Click(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 2500);
                return;
            }
            int p_segment_id = ClickedHRSegmentRoute.UniqueId;
            int p_segmentIndex = HrMain.GetRouteSegmentIndexById(p_segment_id);
            if (p_segmentIndex > -1) { RecalculateHybridRouteSegment(p_segmentIndex); }
        }

        /// <summary>
        /// Requires p_segmentIndex+1 to be a valid waypoint index. The old segment is hidden first
        /// and shown again if the new route has fewer than two points, so a failure leaves the
        /// route unchanged.
        /// </summary>
        private void RecalculateHybridRouteSegment(int p_segmentIndex)
        {
            WayPoint wp1 = HrMain.Waypoints[p_segmentIndex];
            WayPoint wp2 = HrMain.Waypoints[p_segmentIndex + 1];
            int idOldSegment = HrMain.GetRouteSegmentIdByIndex(p_segmentIndex);
            ShowHideHybridRouteFromOverlayAutomaticById(idOldSegment, false);
            RouteSegment rs = MakeRouteSegmentForHybridRouting(p_segmentIndex,
            wp1.Position, wp2.Position,
            ValteLor.RouteTypes.HRautomaticSegment);
            if (rs.Routepoints.Count < 2)
            {
                showWait("Cannot calculate route segment", 3000);
                ShowHideHybridRouteFromOverlayAutomaticById(idOldSegment, true);
                return;
            }
            // On success the old route leaves the overlay, the new segment takes its slot in
            // HrMain, and the stored copy is drawn. After that the map is repainted and the
            // distance label is updated.
            removeHybridRouteFromOverlayAutomaticById(idOldSegment);
            HrMain.SetRouteSegmentByIndex(p_segmentIndex, rs);
            ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(p_segmentIndex));
            if (crossmapzzRunning) { cross4.syncRoute(rs); }
            MainMapControl.Invalidate();
            updateRouteDistanceLabel();
        }

        /// <summary>
        /// Opens a modal dialog to edit a waypoint's name, address and description, then copies the
        /// result into HrMain.Waypoints.
        /// </summary>
        private void EditHRWaypointName(WayPoint p_wayPoint)
        {
            waypointNameHR p = new waypointNameHR(p_wayPoint.Position, p_wayPoint.Name, p_wayPoint.Address, p_wayPoint.Description);
            p.ShowDialog();
            p_wayPoint.Name = p.wpName;
            p_wayPoint.Address = p.wpAddress;
            p_wayPoint.Description = p.wpDescription;
            // The marker's tooltip is rebuilt so the map shows the edited texts.
            p_wayPoint = WayPoint.AddHrWaypointTooltip(p_wayPoint);
            p.Dispose();
            // SequenceNr is used as the waypoint's index in HrMain.Waypoints, so it must match the
            // list position.
            HrMain.Waypoints[p_wayPoint.SequenceNr].Name = p_wayPoint.Name;
            HrMain.Waypoints[p_wayPoint.SequenceNr].Address = p_wayPoint.Address;
            HrMain.Waypoints[p_wayPoint.SequenceNr].Description = p_wayPoint.Description;
        }

        private void EditWpName_Click(object sender, EventArgs e)
        {
            EditHRWaypointName(clickedHrWaypoint);
        }

        /// <summary>
        /// Builds a track from every route point of every segment and opens an elevation chart for
        /// it. An empty route only shows a message.
        /// </summary>
        private void ShowHybridRouteElevationChart()
        {
            if (HrMain.SegmentCount == 0)
            {
                showWait("No hybrid route to show", 3000);
                return;
            }
            List<RoutePoint> routepoints = HrMain.GetAllRoutepoints();
            List<PointLatLng> posList = geoTools.RoutepointListToPointLatLngList(routepoints);
            ValteLor.GeoRoute rte = new ValteLor.GeoRoute(posList, "Hybrid route");
            rteTrack = geoTools.makeTrackFromRoute(rte, true);
            // A null or empty route name falls back to "Hybrid route". The description always
            // copies the name.
            if (HrMain.Name == null || HrMain.Name == string.Empty) { rteTrack.Name = "Hybrid route"; }
            else { rteTrack.Name = HrMain.Name; }
            rteTrack.Description = rteTrack.Name;
            elevationChartMode = "rte";
            paintTrackpoints(rteTrack, false);
            elechrt = new velmelix.elevationChart(rteTrack, "hybrid");
            // The chart window is created in every case but shown only when the track has at least
            // two points.
            if (rteTrack.TrackPoints.Count > 1)
            {
                elechrt.setTrack(rteTrack);
                elechrt.Show();
                elechrt.Invalidate();
            }
        }

        /// <summary>
        /// Closes the routing dialog (action 0), then runs an import with an empty string argument.
        /// </summary>
        private void ImportHybridRouteToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            toggleHybridRoutingDialog(0, 0);
            importHybridRoute("");
        }

        /// <summary>
        /// Replaces the current hybrid route with an imported one. All route state and both
        /// overlays are cleared first, then importHybridRoute1 fills HrMain, whose contents are
        /// rebuilt as map objects.
        /// </summary>
        private void importHybridRoute(string p_HR)
        {
            removeHybridRoute();
            if (drawMode) { stopDrawMode(); }
            HrMain.Clear();
            ovlHybridRoutesAutomatic.Clear();
            ovlHybridRouteManual.Clear();
            importHybridRoute1.importGRouteAndWaypoints(p_HR);
            int wayP_count = HrMain.Waypoints.Count;
            if (wayP_count > 0)
            {
                // Each imported waypoint is replaced by a new numbered marker that copies its
                // texts, sequence number and Tag. The bitmap number comes from the list position
                // i, not from SequenceNr.
                for (int i = 0; i < wayP_count; i++)
                {
                    WayPoint wp = new WayPoint("",HrMain.Waypoints[i].Position, 0,
                    ValteLor.MakeGraphic.numberBitmap("HRwpt", i), "");
                    wp.Offset = (Point)wp.BackgroundImage.Tag;
                    wp.Name = HrMain.Waypoints[i].Name;
                    wp.Address = HrMain.Waypoints[i].Address;
                    wp.Description = HrMain.Waypoints[i].Description;
                    wp.SequenceNr = HrMain.Waypoints[i].SequenceNr;
                    wp.Tag = HrMain.Waypoints[i].Tag;
                    wp.ToolTip = new GMapToolTip(wp);
                    wp.ToolTip.Stroke = new Pen(Color.DarkBlue, 1f);
                    wp.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                    wp.ToolTip.Format.Alignment = StringAlignment.Near;
                    wp.Use = "hrm";
                    wp.ToolTipText = db_manage.makeTooltipText("HRwpt",
                                    "Point " + HrMain.Waypoints[i].SequenceNr.ToString(),
                                    HrMain.Waypoints[i].Name, HrMain.Waypoints[i].Address,
                                    HrMain.Waypoints[i].Description, "", "", 9999,
                                    general.PointLatLonString(HrMain.Waypoints[i].Position, " / "));
                    HrMain.Waypoints[i] = wp;
                    ovlHybridRoutesAutomatic.Markers.Add(HrMain.Waypoints[i]);
                }
                if (crossmapzzRunning) { cross4.syncHRouteWaypoints(); }
            }

            int segCount = HrMain.SegmentCount;
            if (segCount > 0)
            {
                // Every segment is drawn. Manual segments with at least two points also get one
                // marker per route point, indexed from 0 and tagged with the segment id so
                // RemoveHrRoutepointsFromOverlay can find them.
                for (int i = 0; i < segCount; i++)
                {
                    RouteSegment rs = HrMain.GetRouteSegmentByIndex(i);
                    ovlHybridRoutesAutomatic.Routes.Add(rs);
                    if (rs.RouteType == ValteLor.RouteTypes.HRmanualSegment && rs.Routepoints.Count > 1)
                    {
                        int segment_id = rs.UniqueId;
                        int pointCount = rs.Routepoints.Count;
                        for (int j = 0; j < pointCount; j++)
                        {
                            RoutePoint rp = RoutePoint.MakeHrManualRoutepoint(rs.Routepoints[j].Position, j);
                            rp.SegmentId = segment_id;
                            ovlHybridRouteManual.Markers.Add(rp);
                        }
                    }
                    // The manual markers start hidden.
                    ovlHybridRouteManual.IsVisibile = false;
                    if (crossmapzzRunning) { cross4.syncRoute(HrMain.GetRouteSegmentByIndex(i)); }
                }
            }
            else { ValteLor.infoBox.Display("No route segment to add"); }
            updateRouteDistanceLabel();
            MainMapControl.ZoomAndCenterRoutes(ovlHybridRoutesAutomatic.Id);
            // Action 1 opens the routing dialog if it is not already open, with routing mode 0.
            toggleHybridRoutingDialog(1, 0);
        }

        private void ShowHybridRouteElevationChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowHybridRouteElevationChart();
        }
        
        /// <summary>
        /// Opens or closes the routing dialog with car as the transport mode. It needs a network
        /// connection.
        /// </summary>
        private void BtnHybridRoutingClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            HybridRoutingTransportMode = "car";
            toggleHybridRoutingDialog(2, 2);
        }
        
        /// <summary>
        /// p_action 0 closes the dialog, 1 only opens it, and 2 toggles it. Any action above 0
        /// first asks to remove all tracks when tracks exist; only a No answer stops the action.
        /// </summary>
        private void toggleHybridRoutingDialog(int p_action, int p_routingMode)
        {
            if (p_action > 0 && TrackList.Count > 0)
            {
                System.Windows.Forms.DialogResult result2 = ValteLor.infoBox.Display(
                    "If you continue, all tracks will be removed from the map.\n" +
                    "Do you want to continue?", "There are tracks on the map",
                    "Yes", System.Windows.Forms.DialogResult.Yes,
                    "No", System.Windows.Forms.DialogResult.No, 2);
                if (result2 == System.Windows.Forms.DialogResult.No) { return; }
                stopDrawMode();
                BtnClearTracksClick(null, null);
            }
            switch (p_action)
            {
                case 0:
                    if (HrRouting != null) { HrRouting.Close(); }
                    break;
                case 1:
                    System.Threading.Thread.Sleep(100);
                    if (HrRouting == null)
                    {
                        // The dialog reports route edits through hybridRouteManage and shows
                        // messages through showWait.
                        HrRouting = new hybridRouting(p_routingMode);
                        HrRouting.makeRouteChanges = hybridRouteManage;
                        HrRouting.showMessage = showWait;
                        HrRouting.Show();
                    }
                    if (ShowHowToTips) { showWait("Ctrl-click to plot waypoints", 5000); }
                    break;
                case 2:
                    if (HrRouting == null)
                    {
                        HrRouting = new hybridRouting(p_routingMode);
                        HrRouting.makeRouteChanges = hybridRouteManage;
                        HrRouting.showMessage = showWait;
                        HrRouting.Show();
                        if (ShowHowToTips) { showWait("Ctrl-click to plot waypoints", 5000); }
                    }
                    else { HrRouting.Close(); }
                    break;
            }
        }

        private void InsertHrManualPoint_Click(object sender, EventArgs e)
        {
            InsertHrRoutepoint(clickedHrRoutepoint, this.oldPosition, clickedHrRoutepoint.Position);
        }

        /// <summary>
        /// Inserts a new route point halfway between the clicked point and the one before it. Point
        /// 0 is rejected because it has no predecessor. For example, clicking point 3 puts the new
        /// point at index 3 and moves the old point 3 to index 4.
        /// </summary>
        private void InsertHrRoutepoint(RoutePoint p_routepoint, PointLatLng p_oldposition, PointLatLng p_newPosition)
        {
            if ((clickedHrRoutepoint is null) || p_routepoint.Index == 0) { return; }
            int rpIndex = p_routepoint.Index;
            PointLatLng pos_interp;
            int segmentIdx = HrMain.GetRouteSegmentIndexById(p_routepoint.SegmentId);
            // A segment id of 0 marks a point of the manual route still being plotted in
            // HrManualRoutePointList, not a stored segment.
            if (p_routepoint.SegmentId == 0)
            {
                pos_interp = geoTools.GetInterpolatedPosition(HrManualRoutePointList[rpIndex-1].Position,
                                        HrManualRoutePointList[rpIndex].Position);
                RoutePoint rp_new = RoutePoint.MakeHrManualRoutepoint(pos_interp, rpIndex);
                HrManualRoutePointList.Insert(rpIndex, rp_new);
                // After the insertion every point is renumbered, so Index and the "Point n"
                // tooltip match list positions again.
                for (int i = 0; i < HrManualRoutePointList.Count; i++)
                {
                    HrManualRoutePointList[i].Index = i;
                    HrManualRoutePointList[i].ToolTipText = "Point " + i.ToString();
                }
                ovlHybridRouteManual.Markers.Add(rp_new);
                renewHybridManualRoute();
            }
            else
            {
                // A stored segment needs at least one segment in HrMain and a non-negative id.
                if (((HrMain.SegmentCount == 0) || (p_routepoint.SegmentId < 0))) { return; }
                PointLatLng pos_a = HrMain.GetRoutepointPosition(segmentIdx, rpIndex - 1);
                PointLatLng pos_b = HrMain.GetRoutepointPosition(segmentIdx, rpIndex);
                pos_interp = geoTools.GetInterpolatedPosition(pos_a, pos_b);
                RoutePoint rp_new = RoutePoint.MakeHrManualRoutepoint(pos_interp, rpIndex);
                HrMain.InsertRoutepoint(segmentIdx, rpIndex, rp_new);
                ovlHybridRouteManual.Markers.Add(rp_new);
                // The segment is drawn again so the overlay reflects the added point.
                removeHybridRouteFromOverlayAutomaticById(p_routepoint.SegmentId);
                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(segmentIdx));
                if (crossmapzzRunning) { cross4.syncRoute(HrMain.GetRouteSegmentByIndex(segmentIdx)); }
                MainMapControl.Invalidate();
            }
        }

        private void RemoveRoutepoint_Click(object sender, EventArgs e)
        {
            RemoveHrRoutepoint(clickedHrRoutepoint);
        }

        /// <summary>
        /// Deletes a route point, either from the manual route being plotted or from a stored
        /// segment. Point 0 cannot be removed.
        /// </summary>
        private void RemoveHrRoutepoint(RoutePoint p_routepoint)
        {
            if ((clickedHrRoutepoint is null) || (p_routepoint.Index == 0)) { return; }
            int rpIndex = p_routepoint.Index;
            int roId = p_routepoint.Id;
            int segmentIdx = HrMain.GetRouteSegmentIndexById(p_routepoint.SegmentId);
            if (p_routepoint.SegmentId == 0)
            {
                // The marker is found by Id, because the list entry and the overlay marker are
                // matched through that value.
                foreach(RoutePoint rp in HrManualRoutePointList)
                {
                    if (rp.Id == roId)
                    {
                        ovlHybridRouteManual.Markers.Remove(rp);
                        break;
                    }
                }
                // The list entry is removed by index, and the remaining points are renumbered from
                // 0.
                HrManualRoutePointList.RemoveAt(rpIndex);
                for (int i = 0; i < HrManualRoutePointList.Count; i++)
                {
                    HrManualRoutePointList[i].Index = i;
                    HrManualRoutePointList[i].ToolTipText = "Point " + i.ToString();
                };
                renewHybridManualRoute();
            }
            else
            {
                if (((HrMain.SegmentCount == 0) || (p_routepoint.SegmentId < 0))) { return; }
                // The segment leaves the overlay before its point is removed from HrMain, then is
                // drawn again from the stored copy.
                removeHybridRouteFromOverlayAutomaticById(p_routepoint.SegmentId);
                HrMain.RemoveRoutepoint(clickedHrRoutepoint);
                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(segmentIdx));
                foreach (RoutePoint rp in ovlHybridRouteManual.Markers)
                {
                    if (rp.Id == roId)
                    {
                        // The break right after Remove leaves the foreach loop before it would
                        // iterate over the changed collection.
                        ovlHybridRouteManual.Markers.Remove(rp);
                        break;
                    }
                }
                MainMapControl.Invalidate();
                if (crossmapzzRunning) { cross4.syncRoute(HrMain.GetRouteSegmentByIndex(segmentIdx)); }
            }
        }

        /// <summary>
        /// Toggles hover tooltips for every marker on the automatic overlay and keeps the menu
        /// check mark in step. Each marker there is cast to WayPoint.
        /// </summary>
        private void ShowInfoTextOverWaypoint_Click(object sender, EventArgs e)
        {
            ShowWaypointToolTips = !ShowWaypointToolTips;
            showInfoTextOverWaypoint.Checked = ShowWaypointToolTips;
            foreach (WayPoint wp in ovlHybridRoutesAutomatic.Markers)
            {
                if (ShowWaypointToolTips) { wp.ToolTipMode = MarkerTooltipMode.OnMouseOver; }
                else { wp.ToolTipMode = MarkerTooltipMode.Never; }
            }
        }
        #endregion hybrid routing

        /// <summary>
        /// Shows the tips dialog modally, then reloads favourites once it closes.
        /// </summary>
        private void ShowTipInfoToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            ShowTips t = new ShowTips();
            t.ShowDialog();
            db_manage.readFavourites(1,0,-1);
        }

        #region anchors and maypoints
        /// <summary>
        /// Redraws the line from the anchor position to the current map center. It does nothing
        /// while no anchor group or position is set.
        /// </summary>
        private void RefreshAnchorDirectionLine()
        {
            if ((AnchorGroupId == 0) || (AnchorPosition == PointLatLng.Empty)) { return; }
            ValteLor.GeoRoute r;
            // Removes the existing line or lines of the anchor group before a new one is added.
            for (int i = 0; i < ovlMapMarkers.Routes.Count; i++)
            {
                r = (ValteLor.GeoRoute)ovlMapMarkers.Routes[i];
                if (r.GroupId == AnchorGroupId) { ovlMapMarkers.Routes.RemoveAt(i); }
            }
            Pen p = new Pen(AnchorColor, 2f);
            ValteLor.GeoRoute r2 = geoTools.MakeGeoLine(AnchorPosition, MainMapPosition, p);
            r2.GroupId = AnchorGroupId;
            r2.IsHitTestVisible = true;
            ovlMapMarkers.Routes.Add(r2);
            // MapCenterUse 1 or 2 makes route marker A or B follow the map center.
            switch (MapCenterUse)
            {
                case 1: markRouteA.Position = MainMapControl.Position; break;
                case 2: markRouteB.Position = MainMapControl.Position; break;
            }
            RefreshRoutes();
        }

        /// <summary>
        /// Stores the screen position of the map control's center. For example, a control at Left
        /// 200 and Width 800 gives a client x of 600, which PointToScreen turns into screen
        /// coordinates.
        /// </summary>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            MainMapCenterPoint = this.PointToScreen(new Point(MainMapControl.Left
                                    + MainMapControl.Width / 2, MainMapControl.Top
                                    + MainMapControl.Height / 2));
        }

        private void MainMapControl_LocationChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Opens the QR dialog for the clicked position, 50 pixels up and left of the cursor.
        /// </summary>
        private void ShowQrCodeMenuItem5_Click(object sender, EventArgs e)
        {
            QrDisplay qrd = new QrDisplay(clickPosition);
            qrd.Left = System.Windows.Forms.Cursor.Position.X - 50;
            qrd.Top = System.Windows.Forms.Cursor.Position.Y - 50;
            qrd.ShowDialog();
        }

        private void CheckForUpdatetoolStripMenuItem5_Click(object sender, EventArgs e)
        {
            checkForUpdate(true);
        }

        #region left side of main form
        /// <summary>
        /// Centers the map on a location looked up by IP address. A null result, or a position with
        /// both latitude and longitude within 5 degrees of zero, is rejected. For example, (3, -2)
        /// is refused but (51, 4) is used.
        /// </summary>
        private void btnDeviceLocation_Click(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            var loc = LocateIP.getGeoInfo("location");
            if(loc ==null)
            {
                showWait("Position wrong MF8736", 2000);
                return; 
            }
            PointLatLng p = (PointLatLng)loc;
            if (Math.Abs(p.Lat) < 5 && Math.Abs(p.Lng)<5) 
            { showWait("Wrong position 0,0", 2000);
                return;
            }
            MainMapControl.Position = p;
        }
        #endregion left side of main form

        private void isolineMenuItem_Click(object sender, EventArgs e)
        {
            ORSIsolineForm iso = new ORSIsolineForm(clickPosition);
            iso.Show();
        }

        private void calculateIsolineFromMapCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ORSIsolineForm iso = new ORSIsolineForm(MainMapPosition);
            iso.Show();
        }

        /// <summary>
        /// Opens the radius dialog with a default radius of one third of the view's
        /// corner-to-corner distance, in LengthUnit. For example, a diagonal of 9 gives 3.
        /// </summary>
        private void ShowAnchorDialog(PointLatLng p_position)
        {
            PointLatLng p1 = MainMapControl.ViewArea.LocationTopLeft;
            PointLatLng p2 = MainMapControl.ViewArea.LocationRightBottom;
            double r = geoTools.geoDistance(p1, p2, LengthUnit) / 3;
            Radius p = new Radius(AnchorGroupId, p_position, r);
            p.ShowDialog();
        }

        private void toolStripMenuItemMapAnchor_Click(object sender, EventArgs e)
        {
            ShowAnchorDialog(clickPosition);
        }

        private void drawRadiusCircleAtMapCentreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAnchorDialog(MainMapPosition);
        }

        /// <summary>
        /// The profiler dialog calls back into this form through trackManage and CenterAB while it
        /// is open.
        /// </summary>
        private void GenerateEleProfileToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            ElevationProfiler ep = new ElevationProfiler();
            ep.paintTrack = trackManage;
            ep.showAB = CenterAB;
            ep.ShowDialog();
        }

        #region dialogs
        /// <summary>
        /// Carries out a named track action for dialogs. Most cases act on
        /// TrackList[workTrackIndex], so that index must be valid, and unknown names are ignored.
        /// </summary>
        private void trackManage(string p_action)
        {
            switch (p_action)
            {
                case "accentuate": accentuateTrack(workTrackIndex); break;
                case "paintTrack":
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], true, false, true, false,
                                                false, true);
                    break;
                case "paintOptimized":
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true,
                                                true, true);
                    break;
                case "elevationUpdate": elevationUpdate(true); break;
                case "ShowGradients":
                    // The menu check mark copies the current ShowGradients value before gradients
                    // are drawn or removed.
                    showGradientsToolStripMenuItem.Checked = ShowGradients;
                    showGradientsOnTrack(ShowGradients);
                    break;
                case "ShowTrackpoints":
                    ShowTrackpointsToolStripMenuItem.Checked = ShowTrackpoints;
                    ShowTrackpointsOnTracks(ShowTrackpoints);
                    break;
                case "optimizeTrack": optimizeTrack(); break;
                case "clearSelectedArea": clearSelectedArea(); break;
                case "removeTrackpointsFromMap": removeTrackpointsFromMap(workTrackIndex); break;
                case "startDrawMode": startDrawMode(true); break;
                case "stopDrawMode": stopDrawMode(); break;
                case "unMagnify":
                    if (mapIsMagnified) { magnifyMapTo(MainMapControl.Position, 1000, false); }
                    break;
                // Paints the work track, applies the track-point setting, and then opens the track
                // elevation chart.
                case "paintProfileTrack":
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true,
                                                ShowTrackpoints, false, true);
                    ShowTrackpointsOnTracks(ShowTrackpoints);
                    ShowTrackElevationChartToolStripMenuItemClick(null, null);
                    break;
                default:
                    break;
            }
        }
        #endregion dialogs
    }
}
