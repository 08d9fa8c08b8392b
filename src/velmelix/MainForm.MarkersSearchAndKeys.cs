using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization; // [V5.0] refer to current culture when outputting raw strings (times, numbers, etc.)
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Net.NetworkInformation;
using System.CodeDom.Compiler;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        // [v6.0] Set the position of a route A/B marker
        private void setABProps(ref WayPoint p_marker, MouseEventArgs p_mouse)
        {
            if (p_mouse.Button == MouseButtons.Left && MouseIsOverControl(MainMapControl))
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                WayPoint pronto = GetDataFromMarker(true, true, false, false, true);
                // An empty position means no marker was found under the mouse, so the A/B marker
                // stays at its current place.
                if (pronto.Position != GMap.NET.PointLatLng.Empty)
                {
                    p_marker.Position = pronto.Position; // Set current position
                }
                // The Contains check keeps the marker from being added to the overlay twice when
                // it is placed again.
                if(!ovlRouteMarkers.Markers.Contains(p_marker)) ovlRouteMarkers.Markers.Add(p_marker);
                MainMapControl.Refresh();
            }
            else if (p_mouse.Button == MouseButtons.Right)
            {
                // A right click does not move the marker. It centres the map on it.
                MainMapControl.Position = p_marker.Position;
            }
        }

        // [v6.0] Create a cursor from a bitmap and hotspot coordinates
        private Cursor BitmapToCursor(Bitmap p_bitmap, int p_hotspotX, int p_hotspotY)
        {
            // GetHicon creates an icon from the bitmap. GetIconInfo copies its mask and colour
            // bitmaps into iconInfo, and CreateIconIndirect then builds a cursor using the new
            // hotspot. fIcon set to false is what makes the result a cursor and not an icon.
            IconInfo iconInfo = new IconInfo();
            IntPtr iconHandle = p_bitmap.GetHicon();
            GetIconInfo(iconHandle, ref iconInfo);
            iconInfo.xHotspot = p_hotspotX; // Set hotspot x-coordinate
            iconInfo.yHotspot = p_hotspotY; // Set hotspot y-coordinate
            iconInfo.fIcon = false; // Set the cursor type to cursor
            IntPtr cursorHandle = CreateIconIndirect(ref iconInfo);
            return new Cursor(cursorHandle);
        }

        // [v5.0] fires when the 2DCoords yellow button icon is clicked
        private void BtnGeelMouseDown(object sender, MouseEventArgs e)
        {
            // The hotspot is (-2,-2), which places the pointer tip just above and to the left of
            // the bitmap's top-left corner while the button is dragged onto the map.
            Cursor.Current = BitmapToCursor((Bitmap)(object)btnGeel.BackgroundImage, -2, -2);
        }

        // [v5.0] fires when the 2DCoords yellow button icon is clicked
        private void BtnGeelMouseUp(object sender, MouseEventArgs e)
        {
            setMarkerProps(ref markGeel, e); // Set 2D marker style
            if (mapIsMagnified)
                magnifyMapTo(clickPosition, 1000, false);  // [v5.0] Animate map to the clicked position
        }
		
        // [v5.0] fires when the 2DCoords blue button icon is clicked
        private void BtnBlauwMouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = BitmapToCursor((Bitmap)(object)btnBlauw.BackgroundImage, -2, -2);
        }

        // [v5.0] fires when the 2DCoords blue button icon is clicked
        private void BtnBlauwMouseUp(object sender, MouseEventArgs e)
        {
            setMarkerProps(ref markBlauw, e); // Set 2D marker style
            if (mapIsMagnified)
                magnifyMapTo(clickPosition, 1000, false); // [v5.0] Animate map to the clicked position
        }
		
        // [v5.0] fires when the 2DCoords green button icon is clicked
        private void BtnGroenMouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = BitmapToCursor((Bitmap)(object)btnGroen.BackgroundImage, -2, -2);
        }
		
        // [v5.0] fires when the 2DCoords green button icon is clicked
        private void BtnGroenMouseUp(object sender, MouseEventArgs e)
        {
            setMarkerProps(ref markGroen, e); // Set 2D marker style
            if (mapIsMagnified)
                magnifyMapTo(clickPosition, 1000, false); // [v5.0] Animate map to the clicked position
        }
		
        // [v5.0] fires when the 2DCoords red button icon is clicked
        private void BtnRoodMouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = BitmapToCursor((Bitmap)(object)btnRood.BackgroundImage, -2, -2);
        }

        // [v5.0] fires when the 2DCoords red button icon is clicked
        private void BtnRoodMouseUp(object sender, MouseEventArgs e)
        {
            setMarkerProps(ref markRood, e); // Set 2D marker style
            if (mapIsMagnified)
                magnifyMapTo(clickPosition, 1000, false);  // [v5.0] Animate map to the clicked position
        }

        // [v5.0] deal with long clicks
        private void TmrLongClickTick(object sender, EventArgs e)
        {
            // The timer keeps firing until a case stops it. Names with no case here, such as
            // "poi", fall to default and leave the timer running.
            switch(longClickedControlName)
            {
                case "lblQuickmap1": // Long clicked first lbl?, so invoke quickmap 1
                    tmrLongClick.Stop();
                    selectPresetMapProvider(1);
                    break;
                case "lblQuickmap2": // Long clicked second lbl?, so invoke quickmap 2
                    tmrLongClick.Stop();
                    selectPresetMapProvider(2);
                    break;
                case "lblQuickmap3": // Long clicked third lbl?, so invoke quickmap3
                    tmrLongClick.Stop();
                    selectPresetMapProvider(3);
                    break;
                case "lblQuickmap4": // Long clicked fourth lbl?, so invoke quickmap 4
                    tmrLongClick.Stop();
                    selectPresetMapProvider(4);
                    break;
                case "favourite": // [v5.0] favourite toolip long clicked
                    tmrLongClick.Stop();
                    FavouriteToolStripMenuItemClick(null,null);
                    break;
                case "waypoint": // [v5.0] waypoint toolip long clicked
                    tmrLongClick.Stop();
                    EditWaypointClick(null,null);
                    break;
                case "tabPageRouting":// Call preferences for the current tab
                    tmrLongClick.Stop();
                    openPreferences(longClickedControlName); // open preferences for the current tab
                    break;
                case "tabPageTracks":
                    tmrLongClick.Stop();
                    openPreferences(longClickedControlName); // open preferences for the current tab
                    break;
                case "tabPageMap":
                    tmrLongClick.Stop();
                    openPreferences(longClickedControlName); // open preferences for the current tab
                    break;
                case "contextMenu":
                    tmrLongClick.Stop();
                    showMapContextMenu(Control.MousePosition); // Open context menu at longclick position
                    break;
                default:
                    break;
            }
        }

        // [v5.0] Open preferences and apply them
        void openPreferences (string p_tab)
        {
            // ShowDialog blocks, so the offset and settings below are applied only after the
            // dialog closes.
            Preferences prefs = new Preferences(p_tab); // Call preferences form
            prefs.ShowDialog();
            setPoiIconOffset(); // Set poi offset close to the icon
            applySettings(false); // Apply relevant preference settings
        }

        // [v5.0] Set the pushpin text offset
        void setPoiIconOffset()
        {
            // The text is shifted left by the marker size plus 3 pixels and up by 3. For example,
            // markerSize 16 gives (-19,-3). It must be recomputed whenever markerSize changes.
            PoiIconOffset = new Point(-markerSize-3,-3);
        }

        void TxbLatTextChanged(object sender, EventArgs e)
        {
            if (txbLat.Focused)
            {
                cmbSearch.Text = "";
            }
        }

        void TxbLonTextChanged(object sender, EventArgs e)
        {
            if (txbLon.Focused)
            {
                cmbSearch.Text = "";
            }
        }		

        void BtnSearchLocationClick(object sender, EventArgs e)
        {
            // Geocoding needs the network, so the search is refused before it starts. The Enter
            // key path below does not make this check.
            if(!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            gotoSearchLocation(GMap.NET.PointLatLng.Empty,5);
        }

        void TxbSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                gotoSearchLocation(GMap.NET.PointLatLng.Empty, 12);
            }
        }

        /// <summary>
        /// Go to location
        /// </summary>
        /// <param name="p_newPosition">When this is empty, the content of the search combobox is used, otherwise the user provided position is used.</param>
        public void gotoSearchLocation(GMap.NET.PointLatLng p_newPosition, double p_minZoom)
        {
            GMap.NET.PointLatLng p_point = p_newPosition;
            
            // Keep the locations of the search combobox ready to use
            string searchLocation = cmbSearch.Text; // Grab the text from the cmbSearch control (more reliable then cmbSearch.Text.ToString() )
            if (cmbSearch.Text != string.Empty) // Show actual text in the cmbSearch combobox
            {
                // Editing the list and setting SelectedIndex would otherwise fire the
                // selection-changed handler and start a second search. The flag is only reset in
                // the geocode branch below, because the text is known to be non-empty whenever it
                // was set.
                ignoreSearchIndexChange = true; // Avoid double searches on selectedIndexChanged
                // Every entry equal to the search text is removed so it reappears only once, at
                // the top. RemoveAt shifts later items down and i still advances, so a duplicate
                // sitting right after a removed one is skipped.
                for (int i = 0; i < cmbSearch.Items.Count; i++) // Delete old similar entries (to move the new text to the top of the list)
                {
                    if (cmbSearch.Items[i].ToString() == searchLocation)
                    {
                        cmbSearch.Items.RemoveAt(i);
                    }
                }
                cmbSearch.Items.Insert(0, searchLocation); // Add new entry to the top of the list
            }

            // The map position is pushed before any branch runs, so an undo is recorded even when
            // geocoding finds nothing or the coordinate input is rejected.
            UndoSearchMapPosition.Push(MainMapControl.Position); // Add search position to the undo stack

            if (searchLocation != string.Empty) // User entered a description like 'New York', use the search engine 'geocode' to get latitute and longitude from the description
            {
                // [v4.0]
                List<MapquestLocation> foundLocations = new List<MapquestLocation>(); // Geocoded MapquestLocations for the input search string
                foundLocations = geocode.getLocationFromAddressMapquest(searchLocation); // Get alternate locations for the search text
                int numFoundLocations = foundLocations.Count;

                cmbSearch.Text = searchLocation;
                // Index 0 holds the entry just inserted above, because the text is non-empty in
                // this branch.
                cmbSearch.SelectedIndex = 0;
                ignoreSearchIndexChange = false;
                switch (numFoundLocations)
                {
                    case 0: // No locations
                        LocationSearchResult = "";
                        break;
                    case 1: // 1 location
                        MainMapControl.Position = foundLocations[0].Position;
                        LocationSearchResult = searchLocation;
                        break;
                    default: // Multiple locations
                        // Only one result window is kept open: an earlier one is closed before the
                        // new list is shown.
                        Form selectSearchResultForm = Application.OpenForms["selectSearchResult"]; // Find an open instance of the form
                        if (selectSearchResultForm != null)
                        {
                            selectSearchResultForm.Close(); // Close an open instance of the form
                        }
                        LocationSearchResult = searchLocation; // Display search text as window title and in edit menu undo..
                        // The window's vertical position is this form's Top plus the search panel
                        // and latitude box offsets plus 32 pixels, so it opens just under the
                        // coordinate boxes.
                        selectSearchResult dialog = new selectSearchResult(foundLocations, MainMapControl.Position, cmbSearch.Text, this.Top+pnlSearch.Top+txbLat.Top+32);
                        // The dialog moves the map through this callback, after this method has
                        // already returned.
                        dialog.locatePlace = new dlgMapPositon(SetCurrentMapPosition); // Call back to mainform
                        dialog.Show();
                        break;
                }
            }
            else if (p_newPosition != GMap.NET.PointLatLng.Empty) // Click on a callout with a position
            {
                MainMapControl.Position = p_newPosition;
            }
            else if (txbLat.Text != string.Empty && txbLon.Text != string.Empty) // User entered a position in degrees
            {
                txbLat.Text = geoTools.formattedCoordinate(txbLat.Text).ToString();
                txbLon.Text = geoTools.formattedCoordinate(txbLon.Text).ToString();
                MainMapControl.Position = new PointLatLng(Convert.ToDouble(txbLat.Text), Convert.ToDouble(txbLon.Text));
            }
            else
            {// User pasted a comma separated coordinate into latitude box with latitude and longitude separated by a coma
                // This path handles "lat, lon" pasted into a single box. Split gives one element
                // per comma, so "52.1, 4.3" gives two values. More commas leave the extra parts
                // unused.
                if (txbLon.Text == string.Empty && txbLat.Text != "" && txbLat.Text.Contains(","))
                {
                    string[] values = txbLat.Text.Split(',');
                    if(values[0].Length>0) txbLat.Text = values[0].Trim(); // First decimal
                    if(values[1].Length>0) txbLon.Text = values[1].Trim(); // Second decimal
                    // If either half was empty, the original text stays in its box and the map is
                    // not moved.
                    if (txbLat.Text == string.Empty || txbLon.Text == string.Empty)
                        return;
                    PointLatLng c = new PointLatLng(Convert.ToDouble(txbLat.Text), Convert.ToDouble(txbLon.Text));
                    MainMapControl.Position = c;
                }// User pasted a comma separated coordinate into longitude box with latitude and longitude separated by a coma
                // This runs after the block above. If the first paste filled both boxes, the lat
                // box is no longer empty, so this block is skipped.
                if (txbLat.Text == string.Empty && txbLon.Text != "" && txbLon.Text.Contains(","))
                {
                    string[] values = txbLon.Text.Split(',');
                    if(values[0].Length>0) txbLat.Text = values[0].Trim(); // First decimal
                    if(values[1].Length>0) txbLon.Text = values[1].Trim(); // Second decimal
                    if (txbLat.Text == string.Empty || txbLon.Text == string.Empty)
                        return;
                    PointLatLng c = new PointLatLng(Convert.ToDouble(txbLat.Text), Convert.ToDouble(txbLon.Text));
                    MainMapControl.Position = c;
                }
            }
            MainMapControl.Focus();
            MainMapControl.Refresh();
            // The zoom is only raised, never lowered. Button searches use a minimum of 5 and the
            // Enter key uses 12.
            if (MainMapControl.Zoom < p_minZoom)
            {
                MainMapControl.Zoom = p_minZoom; // Auto zoom to a minimum zoom when locating an object so it's visible on the map
            }
        }


        // Clear search fields
        void BtnClearSearchClick(object sender, EventArgs e)
        {
            cmbSearch.Text = "";
            txbLat.Text = "";
            txbLon.Text = "";
            ovlGooglePlaces.Markers.Clear();
        }		
		
        void SettingsToolStripMenuItemClick(object sender, EventArgs e)
        {
            Preferences pref = new Preferences(""); // Start with fully closed preferences
            pref.Location = new Point(this.Left+35,this.Top+45);
            pref.ShowDialog();
            // Reset margins 
            marginL = calculateIntMargin(marginLtxt);
            marginR = calculateIntMargin(marginRtxt);
            marginT = calculateIntMargin(marginTtxt);
            marginB = calculateIntMargin(marginBtxt);
            // Show or hide google earth button
            btnGoogleEarth.Visible = showEarthButton;
            // Show or hide tooltips
            toolTip1.Active = showTips;
            // Check and adjust relevant settings
            setPushpinSize(markerSize);
            adaptOrientation();
            applySettings(false);
            // Security mode is applied after the other settings, so startup restrictions take
            // precedence over what was just enabled.
            SetSecurityMode(StartupParameters); // v3.6 Restrict startup functions
            MainMapControl.Invalidate();// Process new visibility status
            MainMapControl.ReloadMap();// Process new scale, cache and scale settings
        }
		
        void QuickStartToolStripMenuItemClick(object sender, EventArgs e)
        {
            HelpTools.ShowHelpPdf(Program.StartupFolder + "\\help1.pdf", "mapquest");
        }   
		
        void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            about frmAbout = new about();
            frmAbout.ShowDialog();
        }

        void MainMapControlKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void MainMapControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The mouse is converted to form coordinates, then to map coordinates by subtracting
            // the control's offset and 1 pixel. Each key command acts on this point and not on the
            // last click.
            localMouse = this.PointToClient(Cursor.Position); // Mouse position for contextmenu positioning
            clickPosition = MainMapControl.FromLocalToLatLng(localMouse.X-MainMapControl.Left-1,localMouse.Y-MainMapControl.Top-1);
            // Only the exact modifier state is matched. Shift, Alt or combinations do nothing.
            switch (e.Modifiers)
            {
                case Keys.None: // Single key commands
                    MapKeyPressActions(e.KeyCode);
                    break;
                case Keys.Control: // Ctrl key commands
                    MapKeyControlPressActions(e.KeyCode);
                    break;
                default:
                    break;
            }
        }

        void MainMapControl_KeyUp(object sender, KeyEventArgs e)
        {
        }

        void MapKeyPressActions(Keys p_key)
        {
            switch (p_key)
            {
                case Keys.Space: // Magnify map in the middle of the screen
                    magnifyMapTo(clickPosition, 0, true);
                    break;
                case Keys.Escape: // reset mouse action variables for repeated mouse events
                    clickedRouteMarker = null;
                    clickedWaypointMarker = null;
                    clickedFavouriteMarker = null;
                    clickedTrackpointMarker = null;
                    oldPosition = GMap.NET.PointLatLng.Empty;
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                case Keys.Add: // Add a new waypoint
                    addWaypoint(clickPosition);
                    break;
                case Keys.Subtract:
                case Keys.OemMinus: // Delete a favourite
                    deleteFavourite(false);
                    break;
                case Keys.A: // Set route start position
                    WayPoint currentMarker = GetDataFromMarker(true, true, false, false, true);
                    // If there is a marker under the mouse, its position is used. Otherwise the
                    // marker goes to the point under the cursor.
                    if (currentMarker.Position == PointLatLng.Empty)
                        markRouteA.Position = clickPosition; // Set new position
                    else
                        markRouteA.Position = currentMarker.Position; // Set current position
                    if (!ovlRouteMarkers.Markers.Contains(markRouteA)) ovlRouteMarkers.Markers.Add(markRouteA);
                    markRouteA.IsVisible = true;
                    MainMapControl.Refresh();
                    if (mapIsMagnified)
                        magnifyMapTo(clickPosition, 1000, false);  // [v5.0] Animate map to the clicked position
                    break;
                case Keys.B: // Set route end position
                    WayPoint currentMarkerb = GetDataFromMarker(true, true, false, false, true);
                    if (currentMarkerb.Position == PointLatLng.Empty)
                        markRouteB.Position = clickPosition; // Set new position
                    else
                        markRouteB.Position = currentMarkerb.Position; // Set current position
                    if (!ovlRouteMarkers.Markers.Contains(markRouteB)) ovlRouteMarkers.Markers.Add(markRouteB);
                    markRouteB.IsVisible = true;
                    MainMapControl.Refresh();
                    if (mapIsMagnified)
                        magnifyMapTo(clickPosition, 1000, false);  // [v5.0] Animate map to the clicked position
                    break;
                case Keys.C: // Put mapwindow to back
                    this.SendToBack();
                    break;
                case Keys.E: // Show Elevation at the clicked location
                    MainMapControl.Focus();
                    showWait("Elevation ...", 500);
                    showAltitude(clickPosition, localMouse.X, localMouse.Y - 10, false);
                    break;
                case Keys.F: // [v5.0]
                    FavouriteToolStripMenuItemClick(null, null); // Sets location at clickposition
                    break;
                case Keys.I: // Show address based on marker position
                    showAddressInfo(clickPosition.Lat, clickPosition.Lng, localMouse.X-20, localMouse.Y-20);
                    break;
                case Keys.L: // [v5.0] Open link to favourite
                    openFavLink();
                    break;
                case Keys.M: // [v5.0]
                    createBookmark();
                    break;
                case Keys.P: // Toggle poi tooltips on/off
                    showPoiToolTips = !showPoiToolTips;
                    showHideFavouriteToolTips(showPoiToolTips, ovlGooglePlaces);
                    break;
                case Keys.Q: // Show a QR code for the clicked position
                    QrDisplay qrd = new QrDisplay(clickPosition);
                    qrd.Left = localMouse.X-50;
                    qrd.Top = localMouse.Y-50;
                    qrd.ShowDialog();
                    break;
                case Keys.R:// [2.7] Redo an earlier track editing
                    redoLastTrackEdit();
                    break;
                case Keys.S: // [v5.0] Open street view at the clicked position
                    OpenStreetView(false);
                    break;
                case Keys.T: // [v5.0] Toggle favourite tooltips on/off
                    showFavToolTips = !showFavToolTips;
                    showHideFavouriteToolTips(showFavToolTips, ovlFavourites);
                    break;
                case Keys.V: // [v5.0] Key "V" toogle between 3 filter levels
                    // The state cycles 2 → 1 → 0 → 2 (all, filtered, hidden) and then favourites
                    // are reloaded at that level.
                    showFavsTriState--;
                    if(showFavsTriState < 0)
                        showFavsTriState = 2;
                    switch(showFavsTriState)
                    {
                        case 0: showWait("Hiding all favourites",2000);break;
                        case 1: showWait("Showing filtered favourites",2000);break;
                        case 2: showWait("Showing all favourites",2000);break;
                    }
                    db_manage.readFavourites(showFavsTriState,0,-1);
                    break;
                case Keys.W: // [v5.0]
                    showWeather(clickPosition, false);
                    break;
                case Keys.Z: // [v5.0] Undo an earlier track editing
                    undoLastTrackEdit(); // [v5.0]
                    break;
            }
         }
        
        void MapKeyControlPressActions(Keys p_key)
        {
            switch (p_key) // Ctrl key commands
            {
                case Keys.A: // [V5.0] Open Anchor settings
                    ShowAnchorDialog(MainMapPosition);
                    break;
                case Keys.O: // Swith map to OpenStreetMap
                    setMainMapProvider(0);
                    setMapProviderThings(0);
                    break;
                case Keys.B: // Swith map to Bing Hybrid
                    setMainMapProvider(3);
                    setMapProviderThings(3);
                    break;
                case Keys.G: // Swith map to Google Terrain
                    setMainMapProvider(6);
                    setMapProviderThings(6);
                    break;
               default:
                    break;
            }
        }

        #region Mouse events for map control
        void GMapControl1MouseDown(object sender, MouseEventArgs e)
        {
            MainMapControl.Focus(); // Capture mapcontrol focus
            // These positions are recorded before the repeat guard, so they update on every
            // mousedown, even repeated ones.
            oldMaplocation = MainMapControl.Position; // remember where the map is located
            MainMapPosition = MainMapControl.Position; // Remember current map position for preferences
            clickPositionOriginal = e.Location; // remember where mouse was clicked
            clickPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y); // Remember primary click position
            clickPoint = e.Location;
            // Until mouseup clears mouseIsDown, the reset and hit tests below run only once per
            // press.
            if (mouseIsDown) return; // Don't process repeated mousedown events
            // Holding Ctrl draws a selection window, so map dragging is turned off. It is turned
            // back on at the end only when no marker was hit and Ctrl is not held.
            if (Control.ModifierKeys == Keys.Control) // Disable map drag events when drawing a selection window
                MainMapControl.CanDragMap = false;
            if (hybridRoutingState > 0) // Disable alt key map drag events when waypointing a route
            {
                MainMapControl.DisableAltForSelection = false;
                MainMapControl.CanDragMap = false;
            }
            // Initialize mouse action variables
            clickedRouteMarker = null;		
            clickedWaypointMarker = null;
            clickedMapMarker = null; // v3.6
            clickedMapMarkerSurface = null; // v3.6
            clickedMapObjectMarker = null;
            clickedMapObjectLine = null;
            clickedMapObjectSurface = null;
            clickedFavouriteMarker = null;
            clickedTrackpointMarker = null;
            clickedTrack = null; // [v4.9]
            clickedHrWaypoint = null;
            clickedHrRoutepoint = null;
            ClickedHRSegmentRoute = null;
            clickedPoiMarker = null;
            clickedOsmMarker = null; // [v4.5]
            clickedOsmRoute = null; // [v4.5]
            clickedOsmPolygon = null; // [v4.5]
            oldPosition = GMap.NET.PointLatLng.Empty;
            mouseIsDown = true;
           // The order of the tests sets priority: the first object type under the mouse wins and
           // the rest are not checked. When something is hit, CanDragMap keeps its previous value.
           if (mouseIsOverFavouriteMarker()) // Detect favourite markers
            {
                return;
            }
            if (mouseIsOverRouteMarker()) // Detect route A and route B markers
            {
                return;
            }
            if (mouseIsOverWaypointMarker()) // Detect routepoint/wp control to be moved
            {
                return;
            }
            if (mouseIsOverMapMarker()) // Detect map polygon (v3.6)
            {
                return;
            }
            if (mouseIsOverMapMarkerSurface()) // Detect map polygon (v3.6)
            {
                return;
            }
            if (mouseIsOverMapObjectMarker()) // Detect map line/polygon/point object (v3.6 Track/Route/Waypoint)
            {
                return;
            }
            if (mouseIsOverMapObjectLine()) // Detect map line/polygon/point object (v3.6 Track/Route/Waypoint)
            {
                return;
            }
            if (mouseIsOverMapObjectSurface()) // Detect map line/polygon/point object (v3.6 Track/Route/Waypoint)
            {
                return;
            }
            if (mouseIsOverHybridRouteWaypoint()) // Detect hybrid route waypoints
            {
                return;
            }
            if (mouseIsOverHybridRouteRoutepoint()) // Detect hybrid route waypoints
            {
                return;
            }
            if (mouseIsOverAutomaticHRSegment()) // Detect hybrid route waypoints
            {
                return;
            }
            if (mouseIsOverPoiMarker()) // Detect route poi markers
            {
                return;
            }
            if (mouseIsOverTrackpointMarker()) // Detect trackpoint markers
            {
                return;
            }
            if (mouseIsOverTrack()) // Detect tracks [v4.9]
            {
                return;
            }
            if (mouseIsOverOsmMarker()) // [v4.5] Detect Osm markers
            {
                return;
            }
            if (mouseIsOverOsmRoute()) // [v4.5] Detect Osm routes
            {
                return;
            }
            if (mouseIsOverOsmPolygon()) // [v4.5] Detect Osm polygons
            {
                return;
            }
            if (mouseIsOverOsmresult()) // [v4.5] Detect Osm results
            {
                return;
            }
            // If you clicked anywhere else on the map map drag is enabled
            if (Control.ModifierKeys != Keys.Control)
                MainMapControl.CanDragMap = true;
        }

        // [v5.0] Detect waypoint markers
        bool mouseIsOverWaypointMarker()
        {
            foreach (WayPoint wp in ovlWaypoints.Markers)
            {
                if (wp.IsMouseOver)
                {
                    clickedWaypointMarker = wp;
                    oldPosition = wp.Position; // remember where the marker originally was
                    // The long-click timer starts only without modifiers. With Ctrl held, the
                    // marker stays selected for dragging and the search continues to the next
                    // marker.
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        longClickedControlName = "waypoint";
                        tmrLongClick.Start(); // Start long click timer
                        return true;
                    }
                }
            }
            return false;
        }
        
        // [v5.0] Detect favourite markers
        bool mouseIsOverFavouriteMarker()
        {
            foreach (Favourite favourite in ovlFavourites.Markers)
            {
                if (favourite.IsMouseOver)
                {
                    clickedFavouriteMarker = favourite;
                    oldPosition = favourite.Position; // remember where the marker originally was
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        // The reference is cleared so that a plain click on a favourite is not
                        // treated as a drag. The long-click submenu uses the "favourite" name.
                        clickedFavouriteMarker = null; // [v5.0] Long clicks on favourites should always invoke the submenu
                        longClickedControlName = "favourite";
                        tmrLongClick.Start(); // Start long click timer
                        return true;
                    }
                }
            }
            return false;
        }

        // [v5.0] Detect clicked pois
        bool mouseIsOverPoiMarker()
        {
            foreach (Favourite poi in ovlGooglePlaces.Markers)
            {
                if (poi.IsMouseOver)
                {
                    clickedPoiMarker = poi;
                    oldPosition = poi.Position; // remember where the marker originally was
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        clickedPoiMarker = null; // [v5.0] Long clicks on pois should always invoke the submenu
                        longClickedControlName = "poi";
                        tmrLongClick.Start(); // Start long click timer
                        return true;
                    }
                }
            }
            return false;
        }

        // [v4.5] Detect Osm markers
        bool mouseIsOverOsmMarker()
        {
            foreach (OsmMarker marker in ovlOsmNodes.Markers)
            {
                if (marker.IsMouseOver)
                {
                    clickedOsmMarker = marker;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            foreach (OsmMarker marker in ovlOsmWays.Markers)
            {
                if (marker.IsMouseOver)
                {
                    clickedOsmMarker = marker;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            foreach (OsmMarker marker in ovlOsmRelations.Markers)
            {
                if (marker.IsMouseOver)
                {
                    clickedOsmMarker = marker;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Detect Osm routes
        bool mouseIsOverOsmRoute()
        {
            foreach (GeoLine route in ovlOsmWays.Routes)
            {
                if (route.IsMouseOver)
                {
                    clickedOsmRoute = route;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            foreach (GeoLine route in ovlOsmRelations.Routes)
            {
                if (route.IsMouseOver)
                {
                    clickedOsmRoute = route;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Detect Osm polygons
        bool mouseIsOverOsmPolygon()
        {
            foreach (GeoSurface poly in ovlOsmWays.Polygons)
            {
                if (poly.IsMouseOver)
                {
                    clickedOsmPolygon = poly;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            foreach (GeoSurface poly in ovlOsmRelations.Polygons)
            {
                if (poly.IsMouseOver)
                {
                    clickedOsmPolygon = poly;
                    if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // [v4.0] Detect Osm search results
        bool mouseIsOverOsmresult()
        {
            // OSM search results can be hit only with no modifier keys held.
            if (Control.ModifierKeys == Keys.None) // Keep same location and show long click favourite submenu // Pressing the control key sets marker on m่arkerMouseDown event also
            {
                // Geometry test
                if (ovlOsmResults.Routes.Count > 0)
                {
                    foreach (GeoLine geoLine in ovlOsmResults.Routes)
                    {
                        if (geoLine.IsMouseOver)
                        {
                            clickedOsmGeoline = geoLine;
                            return true;
                        }
                    }
                }
                // Geometry test
                if (ovlOsmResults.Polygons.Count > 0)
                {
                    foreach (GeoSurface geoSurface in ovlOsmResults.Polygons)
                    {
                        if (geoSurface.IsMouseOver)
                        {
                            clickedOsmGeoSurface = geoSurface;
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        // [v5.0] Detect routepoint/wp markers
        bool mouseIsOverRouteMarker()
        {
            // The Count check only skips the loop. An empty overlay returns false either way.
            if (ovlRouteMarkers.Markers.Count > 0)
            {
                foreach (WayPoint wp in ovlRouteMarkers.Markers)
                {
                    if (wp.IsMouseOver)
                    {
                        clickedRouteMarker = wp;
                        oldPosition = wp.Position; // remember where the marker originally was
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        // Detect Hybrid Route Waypoint
        bool mouseIsOverHybridRouteWaypoint()
        {
            if (ovlHybridRoutesAutomatic.Markers.Count > 0)
            {
                foreach (WayPoint wp in ovlHybridRoutesAutomatic.Markers)
                {
                    if (wp.IsMouseOver)
                    {
                        clickedHrWaypoint = wp;
                        oldPosition = wp.Position; // remember where the marker originally was
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        // Detect Hybrid Route Waypoint
        bool mouseIsOverHybridRouteRoutepoint()
        {
            if (ovlHybridRouteManual.Markers.Count > 0)
            {
                foreach (RoutePoint wp in ovlHybridRouteManual.Markers)
                {
                    if (wp.IsMouseOver)
                    {
                        clickedHrRoutepoint = wp;
                        oldPosition = wp.Position; // remember where the marker originally was
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        #endregion Mouse events for map control
    }
}
