/*
 * Handles the main form's events for map objects, bookmarks, hover tooltips and hybrid routing.
 * Menu and button handlers open dialogs, and several of them pass SetCurrentMapPosition as a
 * delegate so the dialog can move the map. Hover events on polygons and routes build text based on
 * the overlay Id. Most of that text goes to one owner-drawn tooltip, whose text, font and size are
 * held in shared fields set just before it is shown. Hybrid routing keeps a state field (0 off, 1
 * manual, 2 automatic), turns loose manual clicks in HrManualRoutePointList into RouteSegments in
 * HrMain and the automatic overlay, and keeps model, overlays and the cross4 mirror in step on
 * undo and removal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using ValteLor;
using QuaneLio;

namespace velmelix
{
    public partial class MainForm : Form
    {
        //******************           main map events              **************************

        //******************   show / hide map objects
        private void ShowHideMapObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideMapObjects show = new ShowHideMapObjects();
            // Places the window 70 pixels left of the map control's right edge, in screen
            // coordinates, so it overlaps the map's top-right corner; the top is aligned with the
            // map's top edge.
            show.Left = PointToScreen(new Point(MainMapControl.Right - 70, 0)).X;
            show.Top = PointToScreen(new Point(0, MainMapControl.Top)).Y;
            // Gives the non-modal window a way to recentre the main map on an object chosen in it.
            show.gotoObject = new dlgMapPositon(SetCurrentMapPosition);
            show.Show();
        }

        //******************   map objects database maintenance
        private void mapObjectsDatabaseMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mapObjectsManage.vacuumDb();
        }

        //************************ presetmap selection
        private void btnQuickmap1Edit_Click(object sender, EventArgs e) { selectPresetMapProvider(1); }
        private void btnQuickmap2Edit_Click(object sender, EventArgs e) { selectPresetMapProvider(2); }
        private void btnQuickmap3Edit_Click(object sender, EventArgs e) { selectPresetMapProvider(3); }
        private void btnQuickmap4Edit_Click(object sender, EventArgs e) { selectPresetMapProvider(4); }

        //************************ export wpts / rtes / trks to file
        private void exportMapObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Guards against opening the export dialog with nothing to export; the message is
            // shown for 3000 ms and the handler returns.
            if (MainForm.MapObjectList.Count == 0) { showWait("No map objects found", 3000); return; }
            ExportMapObjects export = new ExportMapObjects();
            export.ShowDialog();
        }

        //************************ importmapobjects
        private void importMapObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty string is passed to the import dialog's constructor.
            importMapObjects import = new importMapObjects("");
            import.ShowDialog();
        }

        //******************           main map events             **************************
        private void MainMapControl_OnPolygonEnter(GMapPolygon item)
        {
            string ToolTipText = "";
            // Only these four overlays get tooltip text. For any other overlay the text stays
            // empty, but the tooltip call below still runs.
            switch (item.Overlay.Id)
            {
                case "ways":
                case "relations":
                case "ovlOsmresults":
                case "ovlMapObjects":
                    // The cast assumes every polygon in these overlays is a GeoSurface; any other
                    // polygon type would throw here.
                    GeoSurface p = (GeoSurface)item;
                    ToolTipText = p.Name;
                    if (p.Description != string.Empty) { ToolTipText += "\n" + p.Description; }
                    // Area is formatted in m2 with one decimal and perimeter in km with one
                    // decimal, each on its own line under the name and optional description.
                    ToolTipText += "\nArea " + geoTools.formattedArea(p.Area, "m2", 1) + "\nPerimeter " + geoTools.formattedLength(p.Perimeter, "km", 1, false);
                    break;
            }
            // A timeout of 0 starts no hide timer, so this tooltip stays until OnPolygonLeave
            // hides it.
            ShowGeoToolTips(ToolTipText, this.PointToClient(Control.MousePosition), 0);
        }

        //******************           main map events              **************************
        private void MainMapControl_OnPolygonLeave(GMapPolygon item)
        {
            geoTooltip.Hide(MainMapControl);
        }

        //******************           main map events             **************************
        private void MainMapControl_OnRouteEnter(GMapRoute p_route)
        {
            String ToolTipText = "";
            String ToolTipText2 = "";
            String posText = "";
            // The overlay Id selects how the route is cast and which fields describe it. For every
            // case except ovlMarkers, only ToolTipText reaches the tooltip shown at the end.
            switch (p_route.Overlay.Id)
            {
                case "ovlTracks":
                    Track currentTrack = (Track)p_route;
                    ToolTipText = currentTrack.Name;
                    ToolTipText2 = currentTrack.Description + "\nLength " + geoTools.formattedLength(currentTrack.Distance, "km", 1, false);
                    break;

                case "ovlRouteGoogle":
                    ToolTipText = p_route.RouteProvider + " route";
                    break;

                case "ovlRouteMapQuest":
                    ToolTipText = p_route.RouteProvider + " route (fastest)";
                    break;

                case "ovlRouteMapQuestShortest":
                    ToolTipText = p_route.RouteProvider + " route (shortest)";
                    break;

                case "ovlGPXRoute":
                case "ovlRouteAccent":
                    // The GPX and accent overlays share one branch because both hold GeoRoute
                    // objects with a Name and Index.
                    GeoRoute accentrt = (GeoRoute)p_route;
                    ToolTipText = accentrt.RouteProvider + " route \n" + accentrt.Name;
                    ToolTipText2 = accentrt.Index.ToString();
                    break;

                case "ovlRouteORS":
                    ToolTipText = p_route.RouteProvider + " route";
                    break;

                case "hybridRoutesAutomatic":
                    GeoRoute hrrt = (GeoRoute)p_route;
                    ToolTipText = hrrt.RouteProvider + " route \n" + hrrt.Name;
                    ToolTipText2 = hrrt.Index.ToString();
                    break;

                case "hybridrouteManual":
                    GeoRoute hrmrt = (GeoRoute)p_route;
                    ToolTipText = hrmrt.Name;
                    break;

                case "hybridrouteCompareAll":
                    GeoRoute mgrt = (GeoRoute)p_route;
                    ToolTipText = mgrt.Name;
                    ToolTipText2 = "Length " + geoTools.formattedLength( mgrt.Distance, "km", 1, false);
                    break;

                case "ovlOsmresults":
                case "ovlMapObjects":
                case "ways":
                case "relations":
                    // Lines in these overlays are GeoLine objects; length is shown in km with two
                    // decimals here, against one decimal for tracks.
                    GeoLine l = (GeoLine)p_route;
                    ToolTipText = l.Name;
                    if (l.Description != string.Empty) { ToolTipText2 += l.Description; }
                    ToolTipText2 += "\nLength " + geoTools.formattedLength(l.Distance, "km", 2, false);
                    break;

                // For the markers overlay a separate anchor tooltip is built and the method
                // returns early, so the shared geo tooltip is not used for it.
                case "ovlMarkers":
                    AnchorTip = new RoToolTip();
                    AnchorTip.TipOffset = new Point(-4, -20);
                    AnchorTip.TipFont = new Font("Arial", 10);
                    AnchorTip.TipTextPadding = 4;
                    AnchorTip.BorderWidth = 1;
                    // Heading is the bearing from Points[1] to Points[0], floored to whole
                    // degrees; this needs at least two points in the route.
                    AnchorTip.BodyText = "Distance: " + geoTools.formattedLength(p_route.Distance,"km",1, false) + "\nHeading: " + (Math.Floor(geoTools.DegreeBearing(p_route.Points[1], p_route.Points[0]))) + " gr.";
                    AnchorTip.Active = true;
                    // Converts the cursor to coordinates relative to the map control by
                    // subtracting the control's location from the form-relative cursor position;
                    // the tooltip is then shown for 5000 ms.
                    Point pnt = new Point((this.PointToClient(Cursor.Position).X - MainMapControl.Location.X), (this.PointToClient(Cursor.Position).Y - MainMapControl.Location.Y));
                    AnchorTip.Show(AnchorTip.BodyText, MainMapControl, pnt, 5000);
                    return;
            }
            posText = ToolTipText;
            // Route tooltips other than the anchor one hide themselves after 4000 ms through
            // tmrGeoToolTip.
            ShowGeoToolTips(posText, this.PointToClient(Control.MousePosition), 4000);
        }

        //******************           main map events             **************************
        private void MainMapControl_OnRouteLeave(GMapRoute item)
        {
            // Only the anchor tooltip is hidden here; the geo tooltip shown for routes relies on
            // its timer instead.
            if (AnchorTip != null) { AnchorTip.Hide(MainMapControl); }
        }

        private void geoTooltip_Popup(object sender, PopupEventArgs e)
        {
            // Sizes the popup from ttSize, which ShowGeoToolTips measures before showing, so the
            // box fits the text drawn by geoTooltip_Draw.
            e.ToolTipSize = ttSize;
        }

        //***************      owner draw inside geotooltip  ****
        private void geoTooltip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            // Draws the shared ttText with ttFont, 2 pixels in from the top-left, on a white
            // background.
            e.Graphics.DrawString(ttText, ttFont, Brushes.Black, new PointF(2, 2));
        }

        //************************************      Tooltips     *******************************
        //***************************   show geo tooltips using timer  ***************************
        private void ShowGeoToolTips(string p_text, Point p_showPosition, int p_timeout)
        {
            // These three fields must be set before geoTooltip.Show, because the Popup and Draw
            // handlers read them while the tooltip appears.
            ttText = p_text;
            ttFont = new Font("SanSerif", 10);
            ttSize = TextRenderer.MeasureText(p_text, ttFont);
            // A positive timeout arms the timer, which hides the tooltip on its first tick; with
            // zero or less, hiding is left to a leave event.
            if (p_timeout > 0)
            {
                tmrGeoToolTip.Interval = p_timeout;
                tmrGeoToolTip.Start();
            }
            geoTooltip.Show(ttText, MainMapControl, this.PointToClient(Control.MousePosition));
        }

        //***************************  use timer to hide tooltip
        private void tmrGeoToolTip_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it fires once per ShowGeoToolTips call and does not
            // keep hiding later tooltips.
            tmrGeoToolTip.Stop();
            geoTooltip.Hide(MainMapControl);
        }

        private string getOverlayId(GMapOverlay p_overlay)
        {
            return "";
        }

        private void makeTextLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MakeTextLabel label = new MakeTextLabel("Example");
            label.ShowDialog();
        }

        private void btnEditBookmarks_Click(object sender, EventArgs e)
        {
            // The editor is opened non-modally, just below the bookmark select button, and can
            // move the map through gothere.
            editBookmarks editor = new editBookmarks();
            editor.gothere = new dlgMapPositon(SetCurrentMapPosition);
            editor.Left = PointToScreen(new Point(btnSelectBookmark.Left, 0)).X;
            editor.Top = PointToScreen(new Point(0, btnSelectBookmark.Bottom)).Y;
            editor.Show();
        }

        private void btnSelectBookmark_Click(object sender, EventArgs e)
        {
            // With no bookmarks, the handler explains how to add one instead of opening an empty
            // selection list.
            if (MainForm.BookmarkList.Count == 0)
            { infoBox.Display("You can add a map bookmark in two ways:\n1 - Right-click the map at the position you want to bookmark,\n      then choose 'Add bookmark here' from the menu.\n2   Click the map at the position you want to bookmark, then press M.", "No bookmarks defined"); return; }
            selectBookmark select = new selectBookmark();
            select.gotoBookmark = new dlgMapPositon(SetCurrentMapPosition);
            select.Left = PointToScreen(new Point(btnSelectBookmark.Left, 0)).X;
            select.Top = PointToScreen(new Point(0, btnSelectBookmark.Bottom)).Y;
            // Unlike the editor, the selection window is modal.
            select.ShowDialog();
        }

        private void createBookmark()
        {
            // The dialog is pre-filled with an address found by reverse geocoding the last clicked
            // map position through Bing.
            string AddressText = geocode.getAddressFromLatLonBing(clickPosition);
            editBookmark edit = new editBookmark(AddressText);
            DialogResult result = edit.ShowDialog();

            if (result == DialogResult.Cancel) { return; }
            // An empty name is refused with a short toast and nothing is stored.
            if (edit.BookmarkName == string.Empty) { Toast.Show("Cannot add a bookmark without name", 2500); return; }
            db_manage.AddBookmark(edit.BookmarkName, clickPosition.Lat, clickPosition.Lng);
            // The bookmarks are re-read after the insert so that the shared bookmark list includes
            // the new entry.
            db_manage.readBookmarks();
            Toast.Show("bookmark added", 1000);
        }

        private void saveMapObjectsAsFavourites_Click(object sender, EventArgs e)
        {
            saveMapObjectsAsFavourites save = new saveMapObjectsAsFavourites();
            save.ShowDialog();
        }

        private void EditMapObjectContextMenuItem_Click(object sender, EventArgs e)
        {
            editMapObject();
        }

        private void editMapObject()
        {
            // -1 means no object is under the mouse. Markers are checked first, then lines, then
            // polygons, and a later group is only searched while nothing has been found.
            int MapObjectId = -1;
            foreach (GeoMarker mrk in ovlMapObjects.Markers)
            {
                // A map object's Tag holds its id as an int.
                if (mrk.IsMouseOver) { MapObjectId = (int)mrk.Tag; }
            }
            if (MapObjectId == -1)
            {
                foreach (GeoLine ln in ovlMapObjects.Routes)
                {
                    if (ln.IsMouseOver) { MapObjectId = (int)ln.Tag; }
                }
            }
            if (MapObjectId == -1)
            {
                foreach (GeoSurface pg in ovlMapObjects.Polygons)
                {
                    if (pg.IsMouseOver) { MapObjectId = (int)pg.Tag; }
                }
            }
            // Nothing is opened when the click was not on a map object.
            if (MapObjectId == -1) { return; }
            // edit
            Form editMapObjectForm = Application.OpenForms["editMapObject"];
            // if  it was already open, return;
            if (editMapObjectForm != null)
            { em.SelectMapObject(MapObjectId); em.Focus(); }
            else // otherwise instantiate a new form.
            { em = new editMapObject(MapObjectId); em.Show(); }
        }

        private void addBookmarkToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            createBookmark();
            // When the map was magnified, the magnification is applied again at the bookmarked
            // position after the dialog closes.
            if (mapIsMagnified)
            { magnifyMapTo(clickPosition, 500, false); }
        }
        //*******************************************        track editing stufff

        private int indexOfClickedTrackpoint()
        {
            // Only the overlay that matches the elevation chart mode is searched: track points for
            // "trk", route points for "rte".
            if (elevationChartMode == "trk")
            {
                // An empty overlay is the only case that returns -1.
                if (MainForm.ovlPointsOverTracks.Markers.Count == 0) { return -1; }
                foreach (TrackPoint mrk in MainForm.ovlPointsOverTracks.Markers)
                {  //only one track allowed in trackeditmode
                    if (mrk.IsMouseOver)
                    {
                        // Records which track the hovered point belongs to in currentTrackIndex,
                        // along with its sequence number.
                        currentTrackIndex = mrk.trackIndex;
                        markerIndex = mrk.sequenceNr;
                        break;
                    }
                }
            }

            if (elevationChartMode == "rte")
            {
                if (MainForm.ovlPointsOverRoutes.Markers.Count == 0) { return -1; }
                foreach (TrackPoint mrk in MainForm.ovlPointsOverRoutes.Markers)
                {  //only one track allowed in trackeditmode
                    if (mrk.IsMouseOver)
                    {
                        currentTrackIndex = mrk.trackIndex;
                        markerIndex = mrk.sequenceNr;
                        break;
                    }
                }
            }
            // Returns the markerIndex field. If no marker is under the mouse, or the mode is
            // neither "trk" nor "rte", this is whatever value the field already held.
            return markerIndex;
        }

        //****************************  hybrid routing

        public void hybridRouteManage(int p_actionRequest)
        {
            // actionrequest > 0 = cascade switch manual <-> automatic
            // actionrequest < 0 = function performed directly
            // -2 = remove all hybridroute data
            // -1 = undo last leg
            //  0 = switch off  (switch manual->automatic
            //  1 = switch hybrid routing on ( play )
            //  2 = switch playback mode on    (watch)
            // 11 = fix markers in rout - reset tooltips and renumber if needed
            // 12 = zoom to master route - switch to automatic and zoom to route with mapzoom and centering to route
            switch (p_actionRequest)
            {
                case -2:   //delete all
                    removeHybridRoute();
                    break;
                case -1:   // undo last waypoint
                    undoLastRouteSegment(false);
                    break;
                case 0:  // switch toggle turns off all routing - switch to manual
                    // Turning off when already off does nothing. Turning off from manual first
                    // converts any loose clicked points into a segment so they are not lost.
                    if (hybridRoutingState == 0) { return; }
                    ovlHybridRouteManual.IsVisibile = false;
                    if (hybridRoutingState == 1) //manual
                    {
                        if (HrManualRoutePointList.Count > 0) { saveLoosePointsAsSegment(); }
                    }
                    hybridRoutingState = 0;
                    updateRouteDistanceLabel();
                    break;
                case 1:// switch to manual
                    // Switching to manual shows the manual overlay so new clicks and loose points
                    // are visible.
                    if (hybridRoutingState == 1) { return; }
                    ovlHybridRouteManual.IsVisibile = true;
                    if (hybridRoutingState == 2) //automatic
                    {
                        int legCount = HrMain.SegmentCount;
                    }
                    hybridRoutingState = 1;
                    break;
                case 2: // switch to automatic
                    if (hybridRoutingState == 2) { return; }
                    ovlHybridRouteManual.IsVisibile = false;
                    // Leaving manual mode converts loose points into a segment.
                    // saveLoosePointsAsSegment needs at least two points to do anything.
                    if (hybridRoutingState == 1) { saveLoosePointsAsSegment(); }
                    hybridRoutingState = 2;
                    updateRouteDistanceLabel();
                    break;

                case 11:  // fix markers
                    // This assumes the automatic overlay's markers start with one WayPoint per
                    // entry in HrMain.Waypoints, in the same order, since index i is used for
                    // both.
                    int cnt = (HrMain.Waypoints.Count);
                    for (int i = 0; i < cnt; i++)
                    {
                        WayPoint myWpt = (WayPoint)ovlHybridRoutesAutomatic.Markers[i];
                        myWpt.Name = HrMain.Waypoints[i].Name;
                        myWpt.Address = HrMain.Waypoints[i].Address;
                        myWpt.Description = HrMain.Waypoints[i].Description;
                        myWpt.ToolTip = new GMapToolTip(myWpt);
                        myWpt.ToolTip.Stroke = new Pen(Color.DarkBlue, 1);
                        myWpt.ToolTip.Font = new Font("Arial", (float)9, FontStyle.Regular);
                        myWpt.ToolTip.Format.Alignment = StringAlignment.Near;
                        // Rebuilds each marker's tooltip text from the waypoint's current name,
                        // address and description, with its position shown as "lat / lon".
                        myWpt.ToolTipText = db_manage.makeTooltipText("HRwpt", "", HrMain.Waypoints[i].Name, HrMain.Waypoints[i].Address,
                            HrMain.Waypoints[i].Description, "", "", 9999.0, general.PointLatLonString(HrMain.Waypoints[i].Position, " / "));
                        // Removing and reinserting the marker at index i keeps its place in the
                        // collection while putting the updated object back in the overlay.
                        ovlHybridRoutesAutomatic.Markers.RemoveAt(i);
                        ovlHybridRoutesAutomatic.Markers.Insert(i, myWpt);
                    }
                    MainMapControl.Invalidate();
                    break;

                case 12: //zoom to master route ( called after load file and play route )
                    // Zooming to the whole route leaves the map unmagnified, so the flag is
                    // cleared to match.
                    MainMapControl.ZoomAndCenterRoutes("hybridRoutesAutomatic");
                    mapIsMagnified = false;
                    break;
            }
        }

        private void saveLoosePointsAsSegment()  // this creates a manually routed segment
        {
            // A segment needs at least two points. With zero or one point the loose clicks are
            // left as they are.
            if (HrManualRoutePointList.Count > 1)
            {
                // For a brand-new route, a start waypoint numbered 0 is placed at the first
                // clicked point before the first segment is added.
                if (HrMain.SegmentCount == 0 && HrMain.Waypoints.Count == 0) //start new route, add waypoint first
                {
                    AddHRWaypoint(HrManualRoutePointList[0].Position, false, "", "", "", MakeGraphic.numberBitmap("HRwpt", 0), false);
                }
                RouteSegment seg = new RouteSegment(HrManualRoutePointList, "Route segment ", RouteTypes.HRmanualSegment, "Manual");
                HrMain.AddRouteSegment(seg);
                // The segment is stored in the HrMain model and drawn in the automatic overlay,
                // and the loose lines in the manual overlay are cleared.
                ovlHybridRoutesAutomatic.Routes.Add(seg);     // add route segment to visible route
                ovlHybridRouteManual.Routes.Clear();  // clear loose ends;
                // The end waypoint is numbered with SegmentCount as read after the segment was
                // added to HrMain, then the loose point list is emptied for the next leg.
                AddHRWaypoint(HrManualRoutePointList[HrManualRoutePointList.Count - 1].Position, false, "", "", "", MakeGraphic.numberBitmap("HRwpt", HrMain.SegmentCount), false);
                HrManualRoutePointList.Clear();
                // When the cross-map view is running, the new segment is mirrored to it.
                if (crossmapzzRunning)
                { cross4.syncRoute(seg); }
            }
        }

        private void undoLastRouteSegment(bool p_removeStartWaypoint)
        {
            // If loose manual points exist, only the last clicked point is undone; otherwise the
            // last finished segment is undone.
            if (HrManualRoutePointList.Count > 0)//  undo a sigle mpouse click
            {
                int iupper = HrManualRoutePointList.Count - 1;
                // The marker for the point is found by matching its Id and removed together with
                // the list entry, so overlay and list stay in step.
                int idToDelete = HrManualRoutePointList[iupper].Id;
                foreach (RoutePoint mrk in ovlHybridRouteManual.Markers) { if (mrk.Id == idToDelete) { ovlHybridRouteManual.Markers.Remove(mrk); break; } }
                HrManualRoutePointList.RemoveAt(iupper);
                // One remaining point cannot form a line, so it is removed too and the manual
                // lines are cleared. For example, undoing from two points leaves zero.
                if (HrManualRoutePointList.Count == 1)//remove last point if only one exists
                {
                    int idToDelete2 = HrManualRoutePointList[0].Id;
                    HrManualRoutePointList.Clear();
                    foreach (RoutePoint mrk in ovlHybridRouteManual.Markers) { if (mrk.Id == idToDelete2) { ovlHybridRouteManual.Markers.Remove(mrk); break; } }
                    ovlHybridRouteManual.Routes.Clear();
                }
                // If no segments, no drawn routes and no loose points remain, all hybrid route
                // data is cleared.
                if (HrMain.SegmentCount == 0 && ovlHybridRoutesAutomatic.Routes.Count == 0 && HrManualRoutePointList.Count == 0)
                { removeHybridRoute(); }//no rest - destroy lot from form
                renewHybridManualRoute();
            }
            else  //  undo a segment
            {
                if (HrMain.SegmentCount == 0) { return; }
                // The removed segment's unique id is used to find its drawing in the automatic
                // overlay and the manual markers that belong to it.
                int uniqueSegmentId = HrMain.RemoveLastRouteSegment();
                // remove from overlay with relevant hybridroute markers
                removeHybridRouteFromOverlayAutomaticById(uniqueSegmentId);

                // Walks backwards so that RemoveAt does not shift the indexes of markers not yet
                // visited.
                for (int i = ovlHybridRouteManual.Markers.Count - 1; i >= 0; i--)
                {
                    RoutePoint mrk = (RoutePoint)ovlHybridRouteManual.Markers[i];
                    if (mrk.SegmentId == uniqueSegmentId)
                    {
                        ovlHybridRouteManual.Markers.RemoveAt(i);
                    }
                }
                // waypoints no longer removed by remove last route segment
                if (HrMain.Waypoints.Count > 0) { int wptIndix = HrMain.Waypoints.Count - 1; HrMain.Waypoints.RemoveAt(wptIndix); }
                // Due to operator precedence this is true when there is more than one marker, or
                // exactly one marker and the start waypoint is to be removed. For example, with 3
                // markers, index 2 is removed and the same index is cleared in the mirror.
                if (p_removeStartWaypoint && ovlHybridRoutesAutomatic.Markers.Count == 1 || ovlHybridRoutesAutomatic.Markers.Count > 1) //remove first marker
                {
                    int indx = ovlHybridRoutesAutomatic.Markers.Count - 1;
                    ovlHybridRoutesAutomatic.Markers.RemoveAt(indx);
                    if (crossmapzzRunning) { cross4.clearHRoutemarkerByTag(indx); }
                }
                // When only the start marker is left and it should go too, the overlay, the
                // mirror's route markers and all model waypoints are cleared.
                if (p_removeStartWaypoint && ovlHybridRoutesAutomatic.Markers.Count == 1)
                {
                    ovlHybridRoutesAutomatic.Clear();
                    if (crossmapzzRunning) { cross4.clearAllRouteMarkers(); }
                    if (p_removeStartWaypoint) { HrMain.Waypoints.Clear(); }
                }
                // Once no segment is drawn in the automatic overlay, the model's segment list is
                // cleared so both agree.
                if (ovlHybridRoutesAutomatic.Routes.Count == 0)
                {
                    if (p_removeStartWaypoint) { ovlHybridRoutesAutomatic.Markers.Clear(); }
                    HrMain.ClearRouteSegments();
                }
                if (HrMain.SegmentCount == 0 & p_removeStartWaypoint) { removeHybridRoute(); }//no rest - destroy lot from form
            }
            updateRouteDistanceLabel();
        }

        private void removeHybridRoute()
        {          
            // Clears the model, all three hybrid overlays and the loose point list, then repaints,
            // updates the distance label and clears the cross-map mirror.
            HrMain.Clear();
            ovlHybridRoutesAutomatic.Clear();
            ovlHybridRouteCompareAll.Clear();
            ovlHybridRouteManual.Clear();
            HrManualRoutePointList.Clear();
            MainMapControl.Invalidate();
            updateRouteDistanceLabel();
            if (crossmapzzRunning) { cross4.clearAllRoutes(); }
        }

        private void ShowHideHybridRouteFromOverlayAutomaticById(int p_id, bool p_show)
        {
            try {
                if (ovlHybridRoutesAutomatic.Routes.Count < 1) { return; }
                // Only the first segment whose UniqueId matches is changed. Any exception,
                // including a route in this overlay that is not a RouteSegment, is reported in the
                // info box.
                foreach (RouteSegment lst in ovlHybridRoutesAutomatic.Routes) 
                { 
                    if (lst.UniqueId == p_id) 
                    {
                        lst.IsVisible = p_show; //show or hide
                        break; 
                    } 
                }
            }
            catch (Exception error)
            {
                infoBox.Display("Error MF 7696: " + error.Message + "  " + error.Source);
            }
            finally
            {
                // The map is repainted in every case, including after an error or the early
                // return, so a visibility change shows at once.
                MainMapControl.Invalidate();
            }
        }

        /// <summary>
        /// Looks up the route segment with the given Id and removes it from the list in the 
        /// automatic overlay
        /// </summary>
        /// <param name="p_segId"></param>
        private void removeHybridRouteFromOverlayAutomaticById(int p_segId)
        {
            try
            {
                if (ovlHybridRoutesAutomatic.Routes.Count < 1) { return; }
                // An index loop is used, and it breaks right after RemoveAt, so the collection is
                // never enumerated after it has been changed.
                for (int i = 0; i < ovlHybridRoutesAutomatic.Routes.Count; i++)
                {
                    RouteSegment lst = (RouteSegment)ovlHybridRoutesAutomatic.Routes[i];
                    if (lst.UniqueId == p_segId)
                    {
                        ovlHybridRoutesAutomatic.Routes.RemoveAt(i);
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                infoBox.Display("Error MF 7717: " + error.Message + "  " + error.Source);
            }
            finally
            {
                MainMapControl.Invalidate();
            }
        }

    }// class
}// namespace
