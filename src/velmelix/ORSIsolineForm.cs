/*
 * Lets the user pick a distance or travel time and a transport mode, passes them with the given
 * map position to ORSIsoline.GetORSIsoline, and draws the returned points as a Track plus a center
 * marker on MainForm.ovlRouteAccent. isoPoints, LastLineId and UnsavedIsolineOnMap carry the last
 * drawn isoline from a calculation to a later save. btnSaveAsMapObject_Click stores that isoline
 * through mapObjectsManage, so a calculation has to happen first. SetControlStates runs after
 * every state change to keep the inputs and the save controls in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{
    public partial class ORSIsolineForm : Form
    {
        private MapObject isoObject;
        /// <summary>
        /// Points of the most recent successful calculation; a later calculation replaces what a
        /// save will store.
        /// </summary>
        private List<PointLatLng> isoPoints;
        /// <summary>
        /// HTML form of the line color; it starts equal to the Color.Blue set in the constructor
        /// and afterwards changes only through the color picker.
        /// </summary>
        private string lineColor = "#0000ff";
        private string transportMode = "driving-car";
        private PointLatLng IsoMapPosition;
        /// <summary>
        /// Id of the last drawn track; zero means nothing to save, both before any calculation and
        /// after a save.
        /// </summary>
        private int LastLineId;
        /// <summary>
        /// Shared across instances; GetRandomNumber locks it because Random is not thread-safe.
        /// </summary>
        public static readonly Random RandomInstance = new Random();
        private string isoMode = "distance";
        private string isoValue = "300,200";
        /// <summary>
        /// Enables the name box and the save button in SetControlStates.
        /// </summary>
        private bool UnsavedIsolineOnMap;

        public ORSIsolineForm(PointLatLng p_position)
        {
            InitializeComponent();

            IsoMapPosition = p_position;
            // Aligns the dialog's right edge with the main form's right edge: a main form at left
            // 100, width 1200, with this 334-wide dialog, gives Left 966. This reads Width, so it
            // must come after InitializeComponent.
            Left = MainForm.mainformLeft + MainForm.mainformWidth - Width;
            Top = MainForm.mainformTop + 40;
            lblLat.Text = IsoMapPosition.Lat.ToString();
            lblLon.Text = IsoMapPosition.Lng.ToString();

            updLineWidth.Value = 2;
            cmbTransportMode.SelectedIndex = 0;
            pxbLineColor.BackColor = Color.Blue;

            // Only the label changes here; the value is converted in GetIsoline.
            if (MainForm.LengthUnit == "imperial")
                lblDistanceUnit.Text = "mi.";

            SetControlStates();
        }

        private void SetControlStates()
        {
            if (rbnDistance.Checked)
            {
                updDistance.Enabled = true;
                updHours.Enabled = false;
                updMinutes.Enabled = false;
            }
            else
            {
                updDistance.Enabled = false;
                updHours.Enabled = true;
                updMinutes.Enabled = true;
            }

            rbnDistance.Enabled = true;
            rbnTime.Enabled = true;
            cmbTransportMode.Enabled = true;
            pxbLineColor.Enabled = true;
            updLineWidth.Enabled = true;
            BtnCalculate.Enabled = true;
            btnRemove.Enabled = true;
            txbName.Enabled = UnsavedIsolineOnMap;
            btnSaveAsMapObject.Enabled = UnsavedIsolineOnMap;
        }

        /// <summary>
        /// GetIsoline is not awaited, so the handler returns while the request is pending, and the
        /// drawing runs later on the UI thread's continuation.
        /// </summary>
        private void BtnCalculate_MouseClick(object sender, MouseEventArgs e)
        {
            GetIsoline();
        }

        /// <summary>
        /// Every path returns an empty list; the result shows up only as the track and marker added
        /// to the overlay.
        /// </summary>
        private async Task<List<PointLatLng>> GetIsoline()
        {
            // Covers a SelectedIndex outside 0 to 2, such as -1.
            transportMode = "driving-car";
            switch (cmbTransportMode.SelectedIndex)
            {
                case 0:
                    transportMode = "driving-car";
                    break;
                case 1:
                    transportMode = "cycling-regular";
                    break;
                case 2:
                    transportMode = "foot-walking";
                    break;
            }

            // Isoline mode is given by one value only;
            // either distance in meters or time in seconds
            isoMode = "";
            if (rbnDistance.Checked == true)
            {
                // Derive isoMode and value from distance settings
                isoValue = (updDistance.Value * 1000).ToString();
                isoMode = "distance";
                if (MainForm.LengthUnit == "imperial")
                    isoValue = ((int)general.MilesToKm((double)updDistance.Value * 1000)).ToString();
            }
            else
            {
                // Derive isoMode and value from time settings
                isoMode = "time";
                // Both fields in seconds: 1 hr 20 min gives 3600 + 1200 = "4800".
                isoValue = (updHours.Value * 3600 + updMinutes.Value * 60).ToString();
            }

            // Captured before the await, so color or width changes made while the request runs do
            // not affect this track.
            Color ColorToSave = pxbLineColor.BackColor;
            decimal LineWidthToSave = updLineWidth.Value;
            isoPoints = await ORSIsoline.GetORSIsoline(IsoMapPosition, isoMode, isoValue, transportMode);
            // On null or empty, nothing is drawn and the saved-state flags stay as they were.
            if ((isoPoints == null) || (isoPoints.Count == 0))
            {
                infoBox.Display("Isoline server did not return an isoline");
                return new List<PointLatLng>();
            }
            else
            {
                // The same id goes on the track, on the marker's Tag, and later on the saved
                // object's UniqueId.
                LastLineId = GetRandomNumber();
                string t = GetTooltipText();
                Track track = new Track(isoPoints, t);
                track.IsHitTestVisible = true;
                track.ToolTipText = t;
                track.UniqueId = LastLineId;
                track.Stroke = new Pen(ColorToSave, (float)LineWidthToSave);
                MainForm.ovlRouteAccent.Routes.Add(track);

                // Add marker to mark the position
                TrackPoint addMarker = new TrackPoint(IsoMapPosition, MakeGraphic.circle(9, ColorToSave, 15, 2f, Color.White));
                addMarker.Offset = new Point(-7, -7);
                addMarker.Tag = LastLineId;
                MainForm.ovlRouteAccent.Markers.Add(addMarker);

                UnsavedIsolineOnMap = true;
                SetControlStates();
            }
            return new List<PointLatLng>();
        }

        /// <summary>
        /// Built from the controls' current values, so when called at save time it reflects any
        /// edits made since the calculation.
        /// </summary>
        private string GetTooltipText()
        {
            string Temp;
            if (rbnDistance.Checked)
                Temp = "Travel distance: " + updDistance.Value.ToString() + " " + lblDistanceUnit.Text;
            else
                Temp = "Travel time: " + updHours.Value.ToString() + " hr. " + updMinutes.Value.ToString() + " min.";
            Temp = Temp + "\ntransport mode: " + cmbTransportMode.Text;

            return Temp;
        }

        public static int GetRandomNumber()
        {
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }

        private void cmbTransportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void rbnDistance_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStates();
        }

        private void rbnTime_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStates();
        }

        private void pxbLineColor_Click(object sender, EventArgs e)
        {
            // The picker's colors are applied however the dialog was closed.
            RoColourPicker myPicker = new RoColourPicker(pxbLineColor.BackColor, true, false);
            myPicker.ShowDialog();
            pxbLineColor.BackColor = myPicker.NewFinalColor;
            lineColor = myPicker.NewHTMLColor;
        }

        /// <summary>
        /// Clears every route and marker on the accent overlay, not only those drawn by this form.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Clear all iso polylines and markers from routes accentlayer
            MainForm.ovlRouteAccent.Routes.Clear();
            MainForm.ovlRouteAccent.Markers.Clear();

            UnsavedIsolineOnMap = false;

            SetControlStates();
        }

        private void btnSaveAsMapObject_Click(object sender, EventArgs e)
        {
            if (LastLineId == 0)
            {
                infoBox.Display("This object has been saved already");
                return;
            }

            if (String.IsNullOrEmpty(txbName.Text))
            {
                infoBox.Display("Type a name for the map object");
                return;
            }

            // Takes the temporary drawing off the overlay before building the map object from
            // isoPoints and LastLineId.
            btnRemove_Click(null, null);

            isoObject = new MapObject();
            isoObject.Type = "isoline";
            isoObject.UniqueId = LastLineId;
            isoObject.Name = txbName.Text;
            isoObject.Description = GetTooltipText();
            isoObject.Points = isoPoints;
            isoObject.LineColor = lineColor;
            isoObject.LineWidth = (int)updLineWidth.Value;
            isoObject.FillColor = "#10000000";
            isoObject.CenterPosition = IsoMapPosition;
            isoObject.Active = true;
            // addObject returns the id that is set on the object; the object is then added to
            // MainForm.MapObjectList, and the objects are reloaded.
            int newID = mapObjectsManage.addObject(isoObject);
            isoObject.Id = newID;
            MainForm.MapObjectList.Add(isoObject);
            mapObjectsManage.LoadMapObjects(false);

            // Resetting the id makes a second save press report that the object is already saved.
            LastLineId = 0;
            UnsavedIsolineOnMap = false;
            SetControlStates();
        }

        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Counts any route on the overlay, not only unsaved isolines.
            if (MainForm.ovlRouteAccent.Routes.Count > 0)
            {
                DialogResult Dr = infoBox.Display("Do you want to save the isoline as a map object?", "There is an unsaved isoline on the map",
                    "Yes", DialogResult.Yes, "No", DialogResult.No);
                // Yes leaves the dialog open so the user can name and save the isoline.
                if (Dr == DialogResult.Yes) return;

                DialogResult Dr2 = infoBox.Display("Do you want to keep the isoline(s) on the map?", "",
                    "Yes", DialogResult.Yes, "No", DialogResult.No);
                // No removes everything from the overlay before closing.
                if (Dr2 == DialogResult.No)
                    btnRemove_Click(null, null);
            }
            Close();
        }

        private void btnInfo_MouseClick(object sender, MouseEventArgs e)
        {
            HelpTools.ShowHelpPdf();
        }
    }
}
