using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Newtonsoft.Json;
using System.Net;
using GMap.NET;
using GMap.NET.WindowsForms;
using System.Windows.Forms;

using velmelix;
using GMap.NET.WindowsForms.Markers;
using ValteLor;

namespace velmelix
{
    public partial class streetview : Form
    {
        /// <summary>
        /// Called with the camera location, the value 1 and a flag: after a picture loads while the
        /// map follows the camera, when following is switched on, and when a memory view is
        /// recalled.
        /// </summary>
        public dlgMapPositon setMapPositions;
        /// <summary>
        /// Receives the camera location and heading after each loaded picture and after each click
        /// step, so the map can redraw its marker in the new direction.
        /// </summary>
        public dlgStreetPicsViewPositionAndDirection CameraDirection;
        /// <summary>
        /// Invoked with false from FormClosing, so the owner learns that this window is going away.
        /// </summary>
        public dlgStreetviewOnOff CloseStreetviewMode;
        /// <summary>
        /// Pending move length, set by MouseMove from the pointer height: positive up to MaxStep in
        /// the top zone, negative down to -MaxBackStep in the bottom zone, 0 in the middle band. It
        /// is kept in metres; feet are only used for the on-screen label.
        /// </summary>
        public int CameraStep { get; set; }
        /// <summary>
        /// Pending heading change in degrees, set by MouseMove from the pointer X: negative in the
        /// left zone, positive in the right zone, 0 in the middle band.
        /// </summary>
        public int CameraSwing { get; set; }
        private DateTime PictureDate;
        private string strPictureDate;
        /// <summary>
        /// Status text from the last metadata reply; ShowStreetViewPicture only updates the labels
        /// and snaps the position when it starts with "OK".
        /// </summary>
        private string mStatus;
        private double mLat;
        private double mLon;
        private string mCopyright;
        /// <summary>
        /// Position reported by the metadata service; it is overwritten only on an OK reply and
        /// otherwise keeps the last good value.
        /// </summary>
        private GMap.NET.PointLatLng mPosition;
        /// <summary>
        /// Time of the last mouse press, shared by the panel, the reset button and both memory
        /// buttons; each MouseUp compares against it to tell a long press (over 300 ms) from a
        /// short one.
        /// </summary>
        private DateTime now;
        /// <summary>
        /// True after a long left click has zoomed in; while it is true, the x-prefixed fields hold
        /// the view that a long right click restores.
        /// </summary>
        public bool MagnifiedView = false;
        /// <summary>
        /// Saved view. StreetviewShown fills these fields at start; the first magnify overwrites
        /// zoom, direction and tilt, and the reset button's long press reads the direction back.
        /// </summary>
        public PointLatLng xCameraLocation;
        public int xCameraDirection;
        public int xCameraZoom=90;
        public int xCameraTilt;
        /// <summary>
        /// The bitmap currently shown as the panel background; each load replaces it and disposes
        /// the previous one.
        /// </summary>
        public Bitmap StreetPic;
        /// <summary>
        /// Set in the constructor and passed as p_initial to the first load; ShowStreetViewPicture
        /// copies its p_initial argument back into this field.
        /// </summary>
        public bool initializing = false;
        /// <summary>
        /// Point of the last panel press, used by MouseUp both for click detection and as the
        /// starting point of a drag.
        /// </summary>
        private Point MouseDownPoint = new Point();
        /// <summary>
        /// Zone boundaries lie 40 px either side of the panel centre. For a 548 x 330 panel they
        /// are 234, 314, 125 and 205; pnlBrowser_SizeChanged recomputes them on every resize.
        /// </summary>
        private int leftZoneRightX = 0;
        private int rightZoneLeftX = 0;
        private int topZoneBottomY = 0;
        private int bottomZoneTopY = 0;
        private const int MaxStep = 60;
        private const int MaxBackStep = 24;
        /// <summary>
        /// Largest swing in degrees; the zoom buttons and the wheel also use it as the widest field
        /// of view.
        /// </summary>
        private const int MaxSwing = 120;
        private string stepUnit = "m";
        /// <summary>
        /// Target of a click step. It is computed before the picture is requested and written into
        /// Camera afterwards.
        /// </summary>
        PointLatLng AskedCameraPosition;
        int AskedCameraViewDirection;
        /// <summary>
        /// Query string built once per load and sent to both the metadata endpoint and the image
        /// endpoint, so the two replies describe the same view.
        /// </summary>
        string requestParameters = "";
        private const int neutralZoneWidth = 80;
        private const int centerHoleSize = 80;
        double WidthHeightFactor = 1;
        /// <summary>
        /// Degree sign appended to the angle labels.
        /// </summary>
        private const char degree = '\u00B0';
        /// <summary>
        /// Sent as the key parameter in every request.
        /// </summary>
        private const string apiKey = "YOUR_GOOGLE_API_KEY";
        private double percBack;
        private int previousStep;
        private int previousSwing;

        /// <summary>
        /// Starts the window fully transparent (Opacity 0) so it stays invisible until
        /// StreetviewShown has restored its geometry and settings.
        /// </summary>
        public streetview(bool p_showLastView)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
            Opacity = 0;
            // Unless the caller asks for the last view, heading and tilt reset to 0 and the field
            // of view to 90.
            if (!p_showLastView) { Camera.Direction = 0; Camera.Tilt = 0; Camera.Zoom = 90; }
            CameraStep = 20;
            pnlBrowser.Paint += pnlBrowser_Paint;
            pnlBrowser.Cursor = System.Windows.Forms.Cursors.Arrow;
            // Any LengthUnit other than "metric" makes the step label show feet.
            if (MainForm.LengthUnit=="metric") { stepUnit = "m"; }
            else { stepUnit = "ft"; }

            // Flags the first load; StreetviewShown passes this flag to ShowStreetViewPicture and
            // then clears it.
            initializing = true;
            // The wheel handler is attached here in code; wheel events reach the panel only while
            // it has focus, which streetview_MouseEnter gives it.
            pnlBrowser.MouseWheel += new MouseEventHandler(Mousewheel);

        }



        #region Event handlers

        /// <summary>
        /// Restores the switch states and window geometry, refreshes the zone boundaries, reveals
        /// the form, saves the starting view and loads the first picture.
        /// </summary>
        void StreetviewShown(object sender, EventArgs e)
        {
            // Set UI
            chkOnTop.Checked = MainForm.StreetviewStartOnTop;
            // The switch's checked state alone does not set TopMost here, so TopMost is applied
            // directly as well.
            TopMost = MainForm.StreetviewStartOnTop;
            chkShowNavigationLines.Checked = MainForm.StreetviewShowGrid;
            chkMapFollowsCameraPosition.Checked = MainForm.StreetviewMapFollowsCamera;
            chkAdresLookup.Checked = MainForm.StreetviewShowAddress; 
            // Calls the handler with null arguments to sync the address box, its text and the copy
            // button with the restored switch.
            ChkAdresLookupCheckedChanged(null, null);

            // MapviewResizeEnd already triggers one load at the restored size; the zone boundaries
            // are recomputed right after it.
            SetDimensions();
            MapviewResizeEnd(null, null);
            pnlBrowser_SizeChanged(null, null);

            Invalidate();

            // WinForms clamps Opacity values above 1, so 255 makes the form fully opaque.
            Opacity = 255;
            // Store camera positions
            xCameraLocation = Camera.Location;
            xCameraDirection = Camera.Direction;
            xCameraZoom = Camera.Zoom;
            xCameraTilt = Camera.Tilt;
            ShowStreetViewPicture(true, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, initializing);
            // Cleared only after the first load has finished.
            initializing = false;
        }

        /// <summary>
        /// Reloads the current Camera view, with address lookup following the switch.
        /// </summary>
        public void ShowStreetViewPicture()
        {
            ShowStreetViewPicture(chkAdresLookup.Checked, Camera.Location, Camera.Direction, Camera.Tilt, Camera.PictureSize, Camera.Zoom, false);
        }

        public void ShowStreetViewPicture(bool p_addressLookup, PointLatLng p_cameraPos, int p_viewdirection, int p_viewTiltAngle, Size p_pictureSize, int p_viewAngle, bool p_initial)
        {
            // Each side is capped at 640 px; a 700 x 330 panel gives size=640x330.
            string width = System.Math.Min(640, pnlBrowser.ClientRectangle.Width).ToString();
            string height = System.Math.Min(640, pnlBrowser.ClientRectangle.Height).ToString();
            requestParameters = "?size=" + width + "x" + height +
                                "&format=png" +
                                "&fov=" + p_viewAngle.ToString() + 
                                "&location=" + general.PointLatLonString(p_cameraPos, ",") +
                                "&sensor=false" +
                                "&heading=" + p_viewdirection.ToString() +
                                "&key=" + apiKey +
                                "&pitch=" + p_viewTiltAngle.ToString();
            try
            {
                getMetadataForImage(requestParameters);
                if ((mStatus.Length > 1) && mStatus.Substring(0, 2) == "OK")
                {
                    lblImageDate.Text = "Date: " + strPictureDate;
                    ShowPictureDateInfo();
                    lblCopyright.Text = mCopyright;
                    lblCopyright.Visible = !(mCopyright.Contains("Google"));
                    // The camera snaps to the position the service reports, which can differ from
                    // the point that was requested.
                    Camera.Location = mPosition;
                }
                else 
                { 
                    lblImageDate.Text = "";
                    lblCopyright.Text="";
                }
                lblImageDate.Refresh();
                string requestString = "https://maps.googleapis.com/maps/api/streetview" + requestParameters;
                System.Net.WebRequest request = System.Net.WebRequest.Create(InternetConnection.ServiceUrl(requestString));
                
                System.Net.WebResponse wresponse = request.GetResponse();

                // The old bitmap is disposed only after the panel has been switched to the new
                // one.
                Bitmap previousPic = StreetPic;
                this.StreetPic = new Bitmap(wresponse.GetResponseStream());
                wresponse.Close();
                this.pnlBrowser.BackgroundImage = (Image)StreetPic;
                previousPic?.Dispose();
                // Address lookup runs only when both the switch and the caller ask for it.
                if (chkAdresLookup.Checked & p_addressLookup)
                {
                    showAddress();
                }
                lblviewAngle.Text = Camera.Zoom.ToString();
                lblTiltAngle.Text = "tilt\n" + Camera.Tilt.ToString("N0") + degree;
                initializing = p_initial;
                // Triggers pnlBrowser_Paint, which draws the guide lines over the new background.
                pnlBrowser.Invalidate(); // Cause call to paint event!
                CameraDirection(Camera.Location, Camera.Direction); // Update car direction in map
                // When follow is on, the map recentres; exceptions from that callback are
                // swallowed.
                if (chkMapFollowsCameraPosition.Checked)
                {
                    try
                    {
                        setMapPositions(Camera.Location, 1, true);
                    }
                    catch { }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the metadata, image or callback steps ends up here; the previous
                // picture stays in the panel.
                ValteLor.infoBox.Display("The Google server did not respond: " + ex.Message);
            }
        }

        private void getMetadataForImage(string p_requestParameters)
        {
            try
            {
                string requestString = "https://maps.googleapis.com/maps/api/streetview/metadata" + p_requestParameters;
                System.Net.WebRequest request = System.Net.WebRequest.Create(InternetConnection.ServiceUrl(requestString));

                System.Net.WebResponse wresponse = request.GetResponse();

                Stream requestStream = wresponse.GetResponseStream();
                StreamReader reader = new StreamReader(requestStream);
                string result = reader.ReadToEnd();
                wresponse.Close();

                StreetviewMetadata results = (StreetviewMetadata)JsonConvert.DeserializeObject(result, typeof(StreetviewMetadata));
                
                if (results.status == "OK")
                {
                    mStatus = results.status;
                    strPictureDate = results.date;
                    mLat = results.location.lat;
                    mLon = results.location.lng;
                    mCopyright = results.copyright;
                    mPosition = new PointLatLng(mLat, mLon);                    
                }
                else
                {
                    mStatus = results.status;
                    strPictureDate = "";
                    mLat = 0;
                    mLon = 0;
                    mCopyright = "";
                }
                // Runs on both paths, so the date label is recoloured even when the request
                // throws.
                ShowPictureDateInfo();
            }
            catch
            {
                ShowPictureDateInfo();
            }
        }

        /// <summary>
        /// Picture date and age information
        /// </summary>
        private void ShowPictureDateInfo()
        {
            // An empty date clears the label and resets it to white.
            if (strPictureDate == string.Empty)
            {
                lblImageDate.Text = string.Empty;
                lblImageDate.BackColor = System.Drawing.Color.White;
                return;
            }
            System.Drawing.Color dateColor = System.Drawing.Color.White;
            // If parsing fails, PictureDate keeps its earlier value and the year bands below are
            // applied to that value.
            try 
            { 
                PictureDate = DateTime.Parse(strPictureDate); 
            }
            catch 
            { 
                dateColor = System.Drawing.Color.White; 
            }
            int yearNow = DateTime.Now.Year;
            int yearDate = PictureDate.Year;
            // Bands by calendar year: a picture from this year or last year is green, one from 3
            // years back is yellow, 7 years back is orange, 11 years back is red.
            if (yearDate >= yearNow - 1) dateColor = System.Drawing.Color.LightGreen;
            if ((yearDate >= yearNow - 5) && (yearDate < yearNow - 1)) dateColor = System.Drawing.Color.Yellow;
            if ((yearDate < yearNow - 5) && (yearDate > yearNow - 10)) dateColor = System.Drawing.Color.Orange;
            if (yearDate < yearNow - 10) dateColor = System.Drawing.Color.Red;
            lblImageDate.BackColor = dateColor;
            lblImageDate.Refresh();
        }

        /// <summary>
        /// Copies the panel's client size into Camera.PictureSize and reloads the picture, passing
        /// the initializing flag through.
        /// </summary>
        public void MapviewResizeEnd(object sender, EventArgs e)
        {
            Camera.PictureSize = pnlBrowser.ClientSize;
            ShowStreetViewPicture(true, Camera.Location, Camera.Direction, Camera.Tilt, Camera.PictureSize, Camera.Zoom, initializing);
        }

        /// <summary>
        /// Reverse-geocodes the current camera location and puts the result into the address box.
        /// </summary>
        private void showAddress()
        {
            string Adres = geocode.getAddressFromLocationGoogle(Camera.Location.Lat, Camera.Location.Lng);
            txbAdres.Text = Adres;
        }

        void PxbInfoClick(object sender, EventArgs e)
        {
        }

        private void BtnCopyAddressClick(object sender, EventArgs e)
        {
            // The copy button is visible only while the box holds text (see
            // ChkAdresLookupCheckedChanged).
            Clipboard.SetDataObject(txbAdres.Text);
        }

        private void StreetviewMouseHover(object sender, EventArgs e)
        {
            // Activation on hover happens only when the MainForm setting allows it.
            if (MainForm.ActivateWindowOnMouseHover)
            {
                Activate();
                BringToFront();
            }
        }

        private void StreetviewDeactivate(object sender, EventArgs e)
        {
            // Saves the geometry each time the window loses focus, so SetDimensions can restore it
            // later.
            StoreDimensions();
        }
        #endregion Event handlers

        #region Methods



        /// <summary>
        /// Retrieve and set the last used dimensions of this window.
        /// </summary>
        private void SetDimensions()
        {
            Left = MainForm.streetviewWindowLeft;
            Top = MainForm.streetviewWindowTop;
            Width = MainForm.streetviewWindowWidth;
            Height = MainForm.streetviewWindowHeight;
            // Forces a repaint, then copies the panel's new anchored size into the camera.
            Update();
            Camera.PictureSize = pnlBrowser.Size;
        }
        

        /// <summary>
        /// Writes position and size back to MainForm; SetDimensions reads them on the next show.
        /// </summary>
        private void StoreDimensions()
        {
            MainForm.streetviewWindowLeft = Left;
            MainForm.streetviewWindowTop = Top;
            MainForm.streetviewWindowWidth = Width;
            MainForm.streetviewWindowHeight = Height;
        }

        private void BtnSavePictureClick(object sender, EventArgs e)
        {
            savePicture();
        }

        private void savePicture()
        {
            try
            {
                // Makes a copy of the background image, so the dialog's picture does not depend on
                // later swaps and disposals. If there is no background yet, this throws and the
                // catch shows the message.
                Bitmap imageToSave = new Bitmap(pnlBrowser.BackgroundImage);
                string Adres = "";
                if (string.IsNullOrEmpty(txbAdres.Text))
                {
                    // Looks the address up on demand when the box is empty, for example when
                    // address display is off.
                    try { Adres = geocode.getAddressFromLocationGoogle(Camera.Location.Lat, Camera.Location.Lng); }
                    catch { Adres = "Address not found"; }
                }
                else { Adres = txbAdres.Text; }
                // Newlines are replaced so the address fits on one line.
                Adres = Adres.Replace("\n", ", ");
                streetviewSavePicture savePicDlg = new streetviewSavePicture(imageToSave,Adres,Camera.Location,"");
                savePicDlg.ShowDialog();
            }
            catch (Exception errvar)
            {
                ValteLor.infoBox.Display(errvar.Message);               
            }
        }
        
        private void LblTiltAngleMouseClick(object sender, MouseEventArgs e)
        {
            // Resets tilt to horizontal and reloads without address lookup.
            Camera.Tilt = 0;
            ShowStreetViewPicture(false, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
        }

        private void LblviewAngleMouseClick(object sender, MouseEventArgs e)
        {
            // Resets the field of view to 90 and reloads without address lookup.
            Camera.Zoom = 90;
            ShowStreetViewPicture(false, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
        }

        private void ChkOnTopCheckedChanged(object sender, EventArgs e)
        {
            // Persists the switch state, then applies it to the window.
            MainForm.StreetviewStartOnTop = chkOnTop.Checked;
            TopMost = chkOnTop.Checked;
            Invalidate();
        }

        private void ChkFollowCameraCheckedChanged(object sender, EventArgs e)
        {
            // Persists the setting; switching it on recentres the map at once.
            MainForm.StreetviewMapFollowsCamera = chkMapFollowsCameraPosition.Checked;
            if (chkMapFollowsCameraPosition.Checked) { setMapPositions(Camera.Location, 1, true); }
        }

        private void ChkAdresLookupCheckedChanged(object sender, EventArgs e)
        {
            // Persists the setting and shows the box only when it is on.
            MainForm.StreetviewShowAddress = chkAdresLookup.Checked;
            txbAdres.Visible = chkAdresLookup.Checked;
            if (chkAdresLookup.Checked) 
            { 
                // Looks the address up only when the box is empty; switching off clears it, so the
                // next switch-on fetches a fresh address.
                if (txbAdres.Text == string.Empty) 
                { 
                    txbAdres.Text = geocode.getAddressFromLocationGoogle(Camera.Location.Lat, Camera.Location.Lng); 
                } 
            }
            else 
            { 
                txbAdres.Text = ""; 
            }
            // The copy button follows whether there is any text to copy.
            if (txbAdres.Text != string.Empty) 
            { 
                btnCopyAddress.Visible = true; 
            }
            else 
            { 
                btnCopyAddress.Visible = false;
            }
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();

        }

        private void streetview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the geometry before telling the owner that street view mode is off.
            StoreDimensions(); 
            CloseStreetviewMode(false);
        }

        private void StreetviewFormClosed(object sender,FormClosedEventArgs e)
        {
            MainForm.lastUsedStreetView = null;
        }

        /// <summary>
        /// A smaller field of view zooms in. A left click takes 30 off when the value is at least
        /// 45, a right click takes 10 off when it is at least 25, and 15 or less is left alone.
        /// From 90, left clicks give 60 and then 30; a right click then gives 20, and 20 stays.
        /// </summary>
        private void btnZoomPlus_MouseClick(object sender, MouseEventArgs e)
        {
            if (Camera.Zoom <= 15) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (Camera.Zoom >= 25) Camera.Zoom -= 10;
            }
            else
            {
                if (Camera.Zoom >= 45) Camera.Zoom -= 30;
            }
            ShowStreetViewPicture(false, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom,false);

        }

        /// <summary>
        /// A left click adds 30 when the value is at most 90, a right click adds 10 when it is at
        /// most 110, and the result is capped at MaxSwing. From 90 a left click gives 120; from 100
        /// a left click changes nothing.
        /// </summary>
        private void btnZoomMinus_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (Camera.Zoom <= 110) Camera.Zoom += 10;
            }
            else
            {
                if (Camera.Zoom <= 90) Camera.Zoom += 30;
            }
            if (Camera.Zoom >= MaxSwing) Camera.Zoom = MaxSwing;
            ShowStreetViewPicture(false, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
        }

        private void pnlBrowser_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn while guides are switched off.
            if (!MainForm.StreetviewShowGrid) { return; }

            System.Drawing.Graphics graphics = e.Graphics;
            System.Windows.Forms.Panel thisPanel = (System.Windows.Forms.Panel)sender;
            System.Drawing.Size size = thisPanel.Size;
            Pen redPenDot = new Pen(Color.Red, 2);
            Pen neutralPen = new Pen(Color.FromArgb(40, 240, 240, 240), 80);
            redPenDot.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Two horizontal lines across the left part of the panel, at the top and bottom edges
            // of the middle band.
            graphics.DrawLine(redPenDot, 0, pnlBrowser.Height / 2 - 40, pnlBrowser.Width / 2 - 40, pnlBrowser.Height / 2 - 40);
            graphics.DrawLine(redPenDot, 0, pnlBrowser.Height / 2 + 40, pnlBrowser.Width / 2 - 40, pnlBrowser.Height / 2 + 40);
            // The same two lines across the right part.
            graphics.DrawLine(redPenDot, pnlBrowser.Width / 2 + 40, pnlBrowser.Height / 2 - 40, pnlBrowser.Width, pnlBrowser.Height / 2 - 40);
            graphics.DrawLine(redPenDot, pnlBrowser.Width / 2 + 40, pnlBrowser.Height / 2 + 40, pnlBrowser.Width, pnlBrowser.Height / 2 + 40);
            // Vertical lines above and below the centre square, on its left and right edges.
            graphics.DrawLine(redPenDot, pnlBrowser.Width / 2 - 40, 0, pnlBrowser.Width / 2 - 40, pnlBrowser.Height / 2 - 40);
            graphics.DrawLine(redPenDot, pnlBrowser.Width / 2 - 40, pnlBrowser.Height / 2 + 40, pnlBrowser.Width / 2 - 40, pnlBrowser.Height);
            graphics.DrawLine(redPenDot, pnlBrowser.Width / 2 + 40, 0, pnlBrowser.Width / 2 + 40, pnlBrowser.Height / 2 - 40);
            graphics.DrawLine(redPenDot, pnlBrowser.Width / 2 + 40, pnlBrowser.Height / 2 + 40, pnlBrowser.Width / 2 + 40, pnlBrowser.Height);

        }

        /// <summary>
        /// Recomputes the zone boundaries, syncs the camera picture size, and centres the step
        /// badge with the swing badge 20 px to its right.
        /// </summary>
        private void pnlBrowser_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                leftZoneRightX = pnlBrowser.Width / 2 - 40;
                rightZoneLeftX = pnlBrowser.Width / 2 + 40;
                topZoneBottomY = pnlBrowser.Height / 2 - 40;
                bottomZoneTopY = pnlBrowser.Height / 2 + 40;
                Camera.PictureSize = pnlBrowser.ClientSize;
                btnUpDown.Left = pnlBrowser.Width / 2 - btnUpDown.Width / 2;
                btnLeftRight.Left = btnUpDown.Right + 20;
            }
            catch { 
                ValteLor.infoBox.Display("Error sv 514"); 
            }
        }

        private void streetview_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the panel lets it receive mouse wheel events.
            Activate();
            pnlBrowser.Focus();
        }

        private void pnlBrowser_MouseDown(object sender, MouseEventArgs e)
        {
            // Start point and time for the click, long-press and drag decisions in MouseUp.
            MouseDownPoint = e.Location;
            now = DateTime.Now;
        }

        /// <summary>
        /// Turns the pointer position into CameraStep and CameraSwing and updates the two badges
        /// that preview them.
        /// </summary>
        private void pnlBrowser_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Y < topZoneBottomY)
                {
                    // Forward step grows linearly toward the top edge. With topZoneBottomY 125, y
                    // = 0 gives 60 and y = 62 gives (int)(60 x 0.504) = 30.
                    double perc = ((double)(topZoneBottomY - e.Y) / (double)topZoneBottomY);
                    CameraStep = (int)(MaxStep * perc);
                }
                else if (e.Y > pnlBrowser.Height / 2 + 40)
                {
                    // Backward step grows toward the bottom edge. On a 330 px panel, y = 267 gives
                    // 62 / 125 = 0.496, so -(int)11.9 = -11, and y = 330 gives -24.
                    percBack = ((double)(e.Y - bottomZoneTopY) / (pnlBrowser.Height / 2 - 40));
                    CameraStep = -(int)(MaxBackStep * percBack);
                }
                else { CameraStep = 0; }
                if (e.X < leftZoneRightX)
                {
                    // Left swing with leftZoneRightX 234: x = 0 gives -120, and x = 117 gives -60.
                    double perc = ((double)(leftZoneRightX - e.X) / (double)(leftZoneRightX));
                    CameraSwing = -(int)(perc * MaxSwing);
                }
                else if (e.X > rightZoneLeftX)
                {
                    // Right swing is scaled by rightZoneLeftX. With 314 on a 548 px panel, x = 548
                    // gives (int)(0.745 x 120) = 89.
                    double perc = ((double)(e.X - rightZoneLeftX) / (double)(rightZoneLeftX));
                    CameraSwing = (int)(perc * MaxSwing);
                }
                else { CameraSwing = 0; }
            }
            catch (Exception ex) { ValteLor.infoBox.Display(ex.ToString() + "  " + e.X.ToString() + " " + e.Y.ToString(),"str583"); }
            // Updated even when the calculation above threw.
            previousStep = CameraStep;
            previousSwing = CameraSwing;
            // The label shows metres directly; for feet the step is multiplied by 3.280839895 and
            // rounded, so 30 becomes 98ft. CameraStep itself stays in metres.
            btnUpDown.Text = CameraStep.ToString();
            // When step is in feet or yard, recalculate to units
            if (stepUnit == "m") { btnUpDown.Text = CameraStep.ToString() + stepUnit; }
            else { btnUpDown.Text = Math.Round(3.280839895 * CameraStep, 0).ToString() + stepUnit; }
            // Up arrow for a forward step, down arrow for a backward one; plum marks a step
            // combined with a swing, and a zero step hides the badge. The badge is shown only
            // while guides are enabled.
            if (CameraStep > 0)
            {
                this.btnUpDown.BackgroundImage = velmelix.Properties.Resources.arrow_up;
                if(MainForm.StreetviewShowGrid)this.btnUpDown.Visible = true;
                if (CameraSwing == 0)
                { btnUpDown.BackColor = System.Drawing.Color.GreenYellow; }
                else
                { btnUpDown.BackColor = System.Drawing.Color.Plum; }
            }
            else if (CameraStep == 0) { btnUpDown.Visible = false; }
            else
            {
                this.btnUpDown.BackgroundImage = velmelix.Properties.Resources.arrow_down;
                if (MainForm.StreetviewShowGrid) this.btnUpDown.Visible = true;
                if (CameraSwing == 0)
                { btnUpDown.BackColor = System.Drawing.Color.Yellow; }
                else
                { btnUpDown.BackColor = System.Drawing.Color.Plum; }
            }
            // Same scheme for the swing badge: right or left arrow, plum when a step is also
            // pending, hidden at zero swing.
            if (CameraSwing > 0)
            {
                btnLeftRight.BackgroundImage = velmelix.Properties.Resources.arrow_right;
                if (MainForm.StreetviewShowGrid) this.btnLeftRight.Visible = true;
                if (CameraStep == 0)
                { btnLeftRight.BackColor = System.Drawing.Color.LightBlue; }
                else
                { btnLeftRight.BackColor = System.Drawing.Color.Plum; }
                btnLeftRight.Text = CameraSwing.ToString() + degree;
            }
            else if (CameraSwing == 0) { btnLeftRight.Visible = false; }
            else
            {
                btnLeftRight.BackgroundImage = velmelix.Properties.Resources.arrow_left;
                if (MainForm.StreetviewShowGrid) this.btnLeftRight.Visible = true;
                if (CameraStep == 0)
                { btnLeftRight.BackColor = System.Drawing.Color.LightBlue; }
                else
                { btnLeftRight.BackColor = System.Drawing.Color.Plum; }
                btnLeftRight.Text = CameraSwing.ToString() + degree;
            }
        }

        public static double TanDegrees(double p_degrees)
        {
            return System.Math.Tan(p_degrees * Math.PI / 180);
        }

        public static double AtanDegrees(double p_tan)
        {
            return Math.Atan(p_tan) * 180 / Math.PI;
        }
        
        /// <summary>
        /// Turns the camera so that the clicked pixel comes to the centre, using a pinhole model:
        /// angle = atan(offset x tan(fov/2) / half picture width). With fov 90 and a 548 px
        /// picture, a click 137 px right of centre gives atan(0.5) = 26.57, so the heading turns by
        /// 26 degrees. It reads StreetPic, so a picture must be loaded.
        /// </summary>
        private void CenterPictureAtClickPoint(Point p_clickPoint)
        {
            Camera.PictureSize = StreetPic.Size;
            double horizontalOffset = p_clickPoint.X - pnlBrowser.Width/2;
            // Camera.Zoom / 2 is integer division, so an odd field of view loses half a degree.
            double alpha = AtanDegrees( horizontalOffset * TanDegrees(Camera.Zoom / 2) / (StreetPic.Width / 2));
            Camera.Direction += (int)alpha;
            double verticalOffset = p_clickPoint.Y - pnlBrowser.Height / 2;
            // The vertical offset is also divided by half the width, because the field of view
            // spans the width and the pixels are square.
            double beta = AtanDegrees(verticalOffset * TanDegrees(Camera.Zoom / 2) / (StreetPic.Width / 2));
            // Subtracted because screen Y grows downward while tilt grows upward.
            Camera.Tilt -= (int)beta;
        }

        /// <summary>
        /// A release near the press point is a click: a long click magnifies or restores, and a
        /// short click steps or turns. Any other release is a drag that changes heading and tilt.
        /// </summary>
        private void pnlBrowser_MouseUp(object sender, MouseEventArgs e)
        {
            if (general.ClickedInPlace(e.Location, MouseDownPoint, 4))
            {
                double msec = (DateTime.Now - now).TotalMilliseconds;
                // Presses longer than 300 ms count as long clicks.
                if (msec > 300)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        if (!MagnifiedView) // When zooming with the mouse wheel, this is not changed
                        {
                            // The view is saved only on the first magnify, so repeated long clicks
                            // still restore the view from before magnifying.
                            xCameraZoom = Camera.Zoom;
                            xCameraDirection = Camera.Direction;
                            xCameraTilt = Camera.Tilt;
                            MagnifiedView = true;
                        }
                        CenterPictureAtClickPoint(e.Location);
                        // Caps the field of view at 30, the magnified view.
                        if(Camera.Zoom > 30)Camera.Zoom = 30;
                    }
                    else // right button handling
                    {
                        // A long right click restores the saved view only when magnified.
                        if (MagnifiedView)
                        {
                            Camera.Zoom = xCameraZoom;
                            Camera.Direction = xCameraDirection;
                            Camera.Tilt = xCameraTilt;
                            MagnifiedView = false;
                        }
                    }
                    lblviewAngle.Text = Camera.Zoom.ToString();
                    lblTiltAngle.Text = "tilt\n" + Camera.Tilt.ToString("N0") + degree;
                    ShowStreetViewPicture(true, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
                }
                else
                {
                        // The swing turns only the view direction; the position moves along the
                        // current heading. A right short click moves a step of 1 regardless of the
                        // zone.
                        AskedCameraViewDirection = Camera.Direction + CameraSwing;
                        if (e.Button == MouseButtons.Right) { AskedCameraPosition = geoTools.GeoOffset(Camera.Location, 1, Camera.Direction); }
                        else { AskedCameraPosition = geoTools.GeoOffset(Camera.Location, CameraStep, Camera.Direction); }
                        // A click in the centre square, where step and swing are both 0, does
                        // nothing.
                        if ((CameraStep == 0) && (CameraSwing == 0)) { /* does nothing */ }
                    else
                    {
                        ShowStreetViewPicture(true, AskedCameraPosition, AskedCameraViewDirection, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
                        // Stored after the load, so the requested position replaces any snapped
                        // position that ShowStreetViewPicture wrote.
                        Camera.Location = AskedCameraPosition;
                        Camera.Direction = AskedCameraViewDirection;
                        CameraDirection(Camera.Location, Camera.Direction);
                    }
                }
            }
            else
            {
                WidthHeightFactor = (double)pnlBrowser.Width / (double)pnlBrowser.Height;
                WidthHeightFactor = 3;
                // Dragging right makes from minus to negative, so the heading drops and the
                // picture follows the pointer. Both axes are scaled by the panel width, with
                // sensitivity 1.5 for the heading and 1 for the tilt.
                Camera.Direction += GetAngleChange(MouseDownPoint.X, e.Location.X, this.pnlBrowser.ClientSize.Width, Camera.Zoom, 1.5);
                // Arguments are reversed relative to the heading call, so dragging downward
                // increases the tilt.
                Camera.Tilt += GetAngleChange(e.Location.Y, MouseDownPoint.Y, this.pnlBrowser.ClientSize.Width, Camera.Zoom, 1);
                ShowStreetViewPicture(true, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
                CameraDirection(Camera.Location, Camera.Direction); // Update car direction in map                
            }
        }

        /// <summary>
        /// Mousewheel action in the panel is used to down zoom or zoom up the picture.
        //  Press control to center the selected position.
        /// </summary>
        private void Mousewheel(object sender, MouseEventArgs e)
        {
            // Only when Control is the sole modifier held does the view first centre on the
            // pointer before the zoom changes.
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control) 
            {
                CenterPictureAtClickPoint(e.Location); 
            }
            
            // Wheeling toward the user widens the field of view by 15, up to MaxSwing. Wheeling
            // away narrows it by 15, down to 15.
            if (e.Delta < 0) { if (Camera.Zoom <= MaxSwing - 15) Camera.Zoom += 15; }
            else { if (Camera.Zoom >= 30) Camera.Zoom -= 15; }
            ShowStreetViewPicture(true, Camera.Location, Camera.Direction, Camera.Tilt, pnlBrowser.ClientSize, Camera.Zoom, false);
            // The screen point is built from the form's outer position plus the panel's offset and
            // half its size.
            lblviewAngle.Text = Camera.Zoom.ToString();
            lblTiltAngle.Text = "tilt\n" + Camera.Tilt.ToString("N0") + degree;
            // Move mouse to center of panel
            Cursor.Position = new Point(this.Left + this.pnlBrowser.Left + this.pnlBrowser.Width / 2, this.Top + this.pnlBrowser.Top + this.pnlBrowser.Height/2);
        }

        /// <summary>
        /// Calculates the camera angle change for a mouse slide: the slide distance relative to the slide length,
        /// multiplied by the view angle and the sensitivity.
        /// If the result is positive, the angle must be increased, when negative it is to be decreased.
        /// </summary>
        private int GetAngleChange(int p_from, int p_to, int p_slideLength, int p_viewAngle, double p_sensitivity)
        {
            // The slide fraction is multiplied by the field of view and the sensitivity, and the
            // cast truncates toward zero. With a 548 px slide length, fov 90 and sensitivity 1, a
            // 6 px drag gives 0.985, which becomes 0, while 7 px gives 1.
            double angle = (p_sensitivity * (p_from - p_to)) / p_slideLength * p_viewAngle;
            return (int)angle;
        }

        private void pnlBrowser_MouseEnter(object sender, EventArgs e)
        {
            // Activating the form on entry makes clicks on the picture act at once.
            Activate();
        }

        private void chkShowNavigationLines_Click(object sender, EventArgs e)
        {
            // Flips the MainForm setting rather than reading the switch's state, so the two are
            // expected to stay in step.
            MainForm.StreetviewShowGrid = !MainForm.StreetviewShowGrid;
            // The repaint either draws or skips the guide lines, depending on the new setting.
            pnlBrowser.Invalidate();
            initializing = false;
            btnUpDown.Visible = MainForm.StreetviewShowGrid;
            btnLeftRight.Visible = MainForm.StreetviewShowGrid;
            // Returns focus to the panel so wheel zoom keeps working.
            pnlBrowser.Focus();
        }

        private void btnResetZoomTilt_MouseDown(object sender, MouseEventArgs e)
        {
            // Start of the press, used to tell a long press from a short one.
            now = DateTime.Now;
        }

        private void btnResetZoomTilt_MouseUp(object sender, MouseEventArgs e)
        {
            double msec = (DateTime.Now - now).TotalMilliseconds;
            // A long press (over 300 ms) restores the saved heading; a short press resets the
            // field of view to 90 and the tilt to 0.
            if (msec > 300)
            {
                Camera.Direction = xCameraDirection;
            }
            else
            {
                Camera.Zoom = 90;
                Camera.Tilt = 0;
            }
            // Reloads with address lookup following the switch.
            ShowStreetViewPicture();
        }

        private void btnInfo_MouseClick(object sender, MouseEventArgs e)
        {
            string txt = "Manage the view:\n" +
            "- Slide the picture (left / right / up / down) to change the view direction and tilt\n" +
            "- Turn the mouse wheel to change the camera zoom\n" +
            "- Long-click on a spot to center and zoom the picture there, \n" +
            "  (right-long-click to reset this)\n\n" +
            "You can click the picture to move the camera.\n" +
            "A click at the upper zone of the picture advances the camera\n" +
            "direction.\n" +
            "A click at the lower zone of the picture advances the camera\n" +
            "direction backwards.\n" +
            "A click at the left zone also rotates the view direction to the " +
            "left.\nAt the right zone to the right and at the middle zone " +
            "without direction change.\n" +
            "The age of the pictures is displayed at the top left, " +
            "The backcolor of the date informs you of the age " +
            "(green, yellow, orange, red)\n" +
            "Tip: To show the function of the buttons, " +
            "hover the mouse over the button\n" +
            "---------------------\n" +
            "Street Pics is based on Google Streetview static " +
            "images service.\nSometimes, you may encounter " +
            "unexpected behaviour:\n\n" +
            "-- Not every spot on earth is recorded of course. " +
            "If you click a position on the map, which is far away from the nearest available image, a message is displayed: " +
            "'Sorry, we have no imagery here'.\n" +
            "-- If an image is available within a certain range, it is " +
            "displayed, but the camera position can be different " +
            "from the location you clicked. In that case, the camera icon snaps to the real camera position.\n" +
            "-- Sometimes, the view direction of the camera is " +
            "slightly different from the direction you asked for.\n" +
            "--The address lookup may show a slightly different addres. For best address results, zoom in as far as possible, then click.";
            // The help text is shown in an info box with its own title.
            ValteLor.infoBox.Display(txt, "Info about Street Pics");
        }

        private void lblImageDate_MouseClick(object sender, MouseEventArgs e)
        {
            // Explains the colour legend of the date label.
            ValteLor.infoBox.Display("The color indicates the age of the picture\n" +
                                   "Green = 0 to 2 years old\n" +
                                   "Yellow = 3 to 5 years old\n" +
                                   "Orange = 5 to 10 years old\n" +
                                   "Red = older than 10 years", "The picture age");
        }

        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void btnMemory1_MouseDown(object sender, MouseEventArgs e)
        {
            now = DateTime.Now;
        }

        /// <summary>
        /// A long press (over 300 ms) stores the current view in slot 1 and shows a two-second
        /// toast. A short press recalls slot 1, moves the map according to the follow setting, and
        /// reloads.
        /// </summary>
        private void btnMemory1_MouseUp(object sender, MouseEventArgs e)
        {
            double msec = (DateTime.Now - now).TotalMilliseconds;
            if (msec > 300)
            {
                Camera.StoreView1();
                // The toast is placed at btnMemory2's location converted to screen coordinates.
                ValteLor.Toast.Show("View stored", 2000, this.PointToScreen(this.btnMemory2.Location));
                return;
            }
            Camera.RecallView1();
            setMapPositions(Camera.Location, 1, MainForm.StreetviewMapFollowsCamera);
            ShowStreetViewPicture();
        }

        private void btnMemory2_MouseDown(object sender, MouseEventArgs e)
        {
            now = DateTime.Now;
        }

        /// <summary>
        /// Same long and short press scheme as memory 1, for slot 2.
        /// </summary>
        private void btnMemory2_MouseUp(object sender, MouseEventArgs e)
        {
            double msec = (DateTime.Now - now).TotalMilliseconds;
            if (msec > 300)
            {
                Camera.StoreView2();
                ValteLor.Toast.Show("View stored", 2000, this.PointToScreen(this.btnMemory2.Location));
                return;
            }
            Camera.RecallView2();
            setMapPositions(Camera.Location, 1, MainForm.StreetviewMapFollowsCamera);
            ShowStreetViewPicture();
        }

        private void pnlBrowser_MouseLeave(object sender, EventArgs e)
        {
            // Hides both preview badges once the pointer leaves the picture.
            btnLeftRight.Visible = false;
            btnUpDown.Visible = false;
        }

    }
}
