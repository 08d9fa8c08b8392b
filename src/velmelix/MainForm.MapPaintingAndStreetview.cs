/*
 * Draws map overlays and handles user input for the main window. Three paint handlers run on the
 * map control: a distance ruler, a whole-degree latitude/longitude grid, and a Streetview camera
 * 'pie'. Streetview mode adds or removes the pie handler from the map's Paint event, and the
 * camera setters call Invalidate so the pie is redrawn. The remaining handlers focus the map, open
 * the map provider picker, build a feedback e-mail, start routing, and dispose form components.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Security.AccessControl;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json.Linq;
using ValteLor;
#endregion 'Using directives'
namespace velmelix
{
	/// <summary>
	/// Class with program logic.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Paint eventhandlers for grid, ruler

		/// <summary>
		/// Measures the ground distance across the map's middle row, in km or miles depending on
		/// LengthUnit, to get pixels per unit. It then draws up to seven labelled ticks from the
		/// left edge, stopping before the ticks pass the horizontal centre.
		/// </summary>
		public void MapScaleRuler_Paint(object sender, PaintEventArgs e) {
		// Paint a distance ruler at the bottom left of the map
			GMapControl gMap = (GMapControl) sender;
			int w = gMap.DisplayRectangle.Width;
			int n = 7;
			double totalLength;
			int ix = 20;
			int ih = gMap.DisplayRectangle.Height;
			PointLatLng p1 = gMap.FromLocalToLatLng(0, ih / 2);
			PointLatLng p2 = gMap.FromLocalToLatLng(w, ih / 2);
			string rulerUnit;
			
			if (LengthUnit == "metric")	{
				totalLength = geoTools.geoDistance(p1, p2, "km");
				rulerUnit = "km.";
			} else { // english units
				totalLength = geoTools.geoDistance(p1, p2, "mi");
				rulerUnit = "mi.";
			}
			// Pixels per km or mile. For example, an 800 px wide map spanning 40 km gives 20 px
			// per km.
			double pix_per_uom = w / totalLength;
			int iy = ih-32;
			Graphics graph = e.Graphics;
			Pen penWhite = new Pen(Color.White, 1);
			Pen penBlack = new Pen(Color.Black, 1);
			Brush brushWhite = new SolidBrush(Color.White);
			Brush brushBlack = new SolidBrush(Color.Black);
			int ix_progName = 0;
			double unit_step = 0.001;
			// Starts from a step of 0.001 units and multiplies it by ten until one step is at
			// least 20 px wide. At 20 px/km, the steps 0.001, 0.01 and 0.1 give 0, 0 and 2 px, so
			// the step settles at 1 km = 20 px.
			int subdivisionLength = (int) (pix_per_uom*unit_step);
			int ix_step_minlength = 20;
			while (subdivisionLength<ix_step_minlength) {
				unit_step*=10;
				subdivisionLength = (int) (pix_per_uom*unit_step);
			}
			int xix = w/2;
			// With a 20 px step the ticks sit at offsets 0, 20 … 120 and are labelled 0 … 6. Each
			// tick and label is drawn white and then black, one pixel apart, so it stays readable
			// on light and dark tiles.
			for (int i=0;i<n;i++) {
				if (ix_progName>xix) break;
				graph.DrawLine(penWhite, ix+ix_progName-1, iy, ix+ix_progName-1, iy+6);
				graph.DrawLine(penBlack, ix+ix_progName, iy, ix+ix_progName, iy+6);
				graph.DrawString((i*unit_step).ToString(), new System.Drawing.Font("ArialNarrow", 8), brushWhite, ix+ix_progName-8, iy+6);
				graph.DrawString((i*unit_step).ToString(), new System.Drawing.Font("ArialNarrow", 8), brushBlack, ix+ix_progName-7, iy+7);
				ix_progName+=subdivisionLength;
			}
			// ix_progName has already moved one step past the last tick, so subtracting
			// subdivisionLength ends the bar and places the unit label exactly at the last drawn
			// tick.
			graph.DrawLine(penWhite, ix, +iy+5, ix+ix_progName-subdivisionLength, +iy+5);
			graph.DrawLine(penBlack, ix, +iy+6, ix+ix_progName-subdivisionLength, +iy+6);
			graph.DrawString(rulerUnit, new System.Drawing.Font("Arial", 9), brushWhite, ix+ix_progName-subdivisionLength+11, iy-3);
			graph.DrawString(rulerUnit, new System.Drawing.Font("Arial", 9), brushBlack, ix+ix_progName-subdivisionLength+12, iy-2);
		}

		/// <summary>
		/// Draws a line at every whole degree of latitude and longitude inside the visible area,
		/// each with a number on a light-gray box. The grid is skipped below zoom 6.
		/// </summary>
		public void DegreesGrid_Paint(object sender, PaintEventArgs e) {
			if (MainMapControl.Zoom<6) return;
			Pen pen = new Pen(Color.DarkGray, 1);
			Brush fontBrush = new SolidBrush(Color.Black);
			Brush whiteBrush = new SolidBrush(Color.LightGray);
			Graphics graph = e.Graphics;
			GMapControl gMap = (GMapControl) sender;
			int w = gMap.DisplayRectangle.Width;
			int h = gMap.DisplayRectangle.Height;
			double topLat = gMap.FromLocalToLatLng(w/2,0).Lat;
			double botLat = gMap.FromLocalToLatLng(w/2,h).Lat;
			// Ceiling of the bottom and floor of the top keep only whole degrees that are in view.
			// For example, a view from 50.3 to 52.7 gives lines at 51 and 52 (nLat = 2), while a
			// view from 50.3 to 50.9 gives nLat = 0 and no lines.
			double minLat = Math.Ceiling(botLat);
			double maxLat = Math.Floor(topLat);
			int nLat = (int) (maxLat-minLat+1);
			double LeftLon = gMap.FromLocalToLatLng(0,h/2).Lng;
			double RightLon = gMap.FromLocalToLatLng(w,h/2).Lng;			
			double minLon = Math.Ceiling(LeftLon);
			double maxLon = Math.Floor(RightLon);
			int	nLon = (int) (maxLon-minLon+1);
			List<Point> latPoints = new List<Point>();
			List<Point> lonPoints = new List<Point>();
			if (nLat > 0) {
				for (int lat=(int) minLat; lat<=maxLat; lat++) {
					latPoints.Clear();
					latPoints.Add(geoTools.getMapPoint(MainMapControl,lat,LeftLon));
					latPoints.Add(geoTools.getMapPoint(MainMapControl,lat,RightLon));
					graph.DrawCurve(pen, latPoints.ToArray());
					graph.FillRectangle(whiteBrush, new RectangleF(latPoints[0].X, latPoints[0].Y-6, 20, 12));
					graph.DrawString(lat.ToString(), new System.Drawing.Font("Arial", 8), fontBrush, new Point(latPoints[0].X,latPoints[0].Y-6));
				}
			}
			if (nLon > 0) {
				for (int lon=(int) minLon; lon<=maxLon; lon++) {
					lonPoints.Clear();
					lonPoints.Add(geoTools.getMapPoint(MainMapControl,botLat,lon));
					lonPoints.Add(geoTools.getMapPoint(MainMapControl,topLat,lon,0,24));
					graph.DrawCurve(pen, lonPoints.ToArray());
					Point p = geoTools.getMapPoint(MainMapControl,topLat,lon,-6,22);
					graph.FillRectangle(whiteBrush, p.X, p.Y, 20, 12);
					graph.DrawString(lon.ToString(), new System.Drawing.Font("Arial", 8), fontBrush, p);
				}
			}
		}
		
		/// <summary>
		/// Zoom and center the map on the route markers A and B.
		/// </summary>
		public void CenterAB() {
			// ZoomAndCenterMarkers fits the view to every marker in the route overlay. It is
			// called only when both A and B are present.
			if ( (ovlRouteMarkers.Markers.Contains(markRouteA))
			   &&(ovlRouteMarkers.Markers.Contains(markRouteB)) )
			// these markers don't exist if routing function has never been applied
		    	MainMapControl.ZoomAndCenterMarkers(ovlRouteMarkers.Id);
		}
		#endregion 'Paint eventhandlers for grid, ruler'

		#region StreetView: direction of camera
		/// <summary>
		/// Example: camera direction 0 (north) with a 30° pie gives a start angle of -105 and a
		/// sweep of 30. The pie then spans -105 to -75, centred on -90, which is straight up in
		/// GDI+ clockwise angles.
		/// </summary>
		public float PieDirection(int p_cameraDirection, int p_pieWidth) {
			// Transform camera directions 0-359 to WinForms directions -90-269, for correct representation of the camera image 'pie' field in Streetview
			return p_cameraDirection - 90 - p_pieWidth/2;
		}
		
		public void StreetviewCameraDirection_Paint(object sender, PaintEventArgs e) {
			// Paint streetview direction
    		Graphics graph = e.Graphics;
    		GPoint p = MainMapControl.FromLatLngToLocal(Camera.Location);
			Brush cameraDirectionBrush = new SolidBrush(Color.FromArgb(96,Color.BlueViolet));
			Brush cameraTransitionBrush = new SolidBrush(Color.BlueViolet);
			// The 101x101 rectangle is shifted by -50 so the pie's centre sits on the camera's
			// pixel, giving a radius of 50 px. The 9x9 dot is shifted by -4 to centre it the same
			// way.
			Rectangle rect = new Rectangle(new Point((int) p.X, (int) p.Y),new Size(101,101));
			float pieWidth = 30;
			Rectangle transitionPoint = new Rectangle(new Point((int) p.X, (int) p.Y),new Size(9,9));
			rect.Offset(new Point(-50,-50));
			transitionPoint.Offset(new Point(-4,-4));
			graph.FillPie(cameraDirectionBrush, rect, PieDirection(Camera.Direction, (int) pieWidth), pieWidth);
			graph.FillEllipse(cameraTransitionBrush,transitionPoint);
			// The instruction text is drawn twice, one pixel apart, first in white and then in
			// violet, to give a shadow effect.
			graph.DrawString(instructionTxt, new System.Drawing.Font("Arial",11, FontStyle.Regular), new SolidBrush(Color.White),new PointF(6,22));
			graph.DrawString(instructionTxt, new System.Drawing.Font("Arial", 11, FontStyle.Regular), new SolidBrush(Color.BlueViolet),new PointF(7,23));
		}

		/// <summary>
		/// Convert.ToInt32 rounds the bearing to the nearest integer, with ties going to the even
		/// number, so 44.5 becomes 44 and 45.5 becomes 46.
		/// </summary>
		public void SetCameraDirection() {
			// calculate angle between camera position and clicked destination (earth_bearing, compass direction), for camera direction and strip image direction
			Camera.Direction = System.Convert.ToInt32(geoTools.DegreeBearing(Camera.Location.Lat, Camera.Location.Lng, CameraClickedPoint.Lat, CameraClickedPoint.Lng));
		}

		public void SetCameraDirection(PointLatLng p_position, int p_angle) {
			// set camera position (if given) and camera direction
			if (p_position != PointLatLng.Empty) Camera.Location = p_position;
			Camera.Direction = p_angle;
			MainMapControl.Invalidate();
		}
		
		public void SetStreetviewModeOnOff(bool p_active) {
			StreetviewMode = p_active;
			if (StreetviewMode)	{
				// Entering Streetview puts the camera at the last clicked map position, facing
				// north (0).
				MainMapControl.Paint += new PaintEventHandler(StreetviewCameraDirection_Paint);
				Camera.Location = clickPosition;
				SetCameraDirection(Camera.Location, 0);
			} else {
				// Removing a new delegate instance works because delegates with the same target
				// and method compare equal, so the handler added on entry is the one removed.
				MainMapControl.Paint -= new PaintEventHandler(StreetviewCameraDirection_Paint);		
			}
			MainMapControl.Invalidate();
		}
		#endregion 'StreetView'
		
		#region process mouse events
		void MainForm_MouseEnter(object sender, EventArgs e) {
			if (ActivateWindowOnMouseHover)	{
				Activate();
			}
		}
		void MainMapControl_MouseEnter(object sender, EventArgs e) {
			// Tracks are refreshed each time the pointer enters the map, whether or not window
			// activation on hover is enabled.
			refreshDirtyTracks();
			if (ActivateWindowOnMouseHover)	{
				Activate();
				MainMapControl.Focus();
				// Forced display update to bring my focus back to mapcontrol.
				SendKeys.Send("+");
				Thread.Sleep(50);
				SendKeys.Send("+");
				Thread.Sleep(70);
				SendKeys.Send("+");				
			}
		}

		void ShowLocalTime_Click(object sender, EventArgs e)
		{
			showWait("Local time: " + geocode.GetLocalTime(clickPosition),3500);
		}
		#endregion 'process mouse events'

		#region main menu item Help
		void sendFeedback_Click(object sender, EventArgs e) {
			if (!InternetConnection.NetworkIsAvailable()) {
				showWait("No internet connection",3000);
				return;
			}
			// "%0A" is a percent-encoded line feed, used to start each new line in the message
			// body.
			string msgBody = "My remarks, suggestions, issues ... here%0A%0A";
			string scriptPath = Program.StartupFolder+"\\velmelix.exe";
			FileInfo fi = new System.IO.FileInfo(scriptPath);
			// Get basic info about settings
			msgBody = msgBody + "%0A" + "========== My configuration ===========";
			// The version date is the last write time of velmelix.exe in the startup folder, not a
			// build stamp.
			msgBody = msgBody + "%0A" + "Program version: "     + Program.AppVersion + " of "+fi.LastWriteTime.ToShortDateString() + "  " + fi.LastWriteTime.ToShortTimeString();
			msgBody = msgBody + "%0A" + "Windows version: "     + ValteLor.SysTool.GetWindowsVersion() + " " + ValteLor.SysTool.Get32or64bit() + ", release " + ValteLor.SysTool.GetWindowsBuildNr() ;
			msgBody = msgBody + "%0A" + "Regional settings: "   + CultureInfo.InstalledUICulture.ThreeLetterWindowsLanguageName + " / " + CultureInfo.CurrentUICulture.Name +"  DS="+decimalSeparator + "  Units: " + general.InitialCap(LengthUnit);
			SendEmail.SendMessage("feedback@mapdeveloper.example", "Feedback for Velmelix", msgBody);
		}

		void moreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ValteLor.infoBox.Display("If you like this app, you could try another\nproduct of the same developer:\nSee www.mapdeveloper.example/software","More...");
		}
		#endregion

		#region Proces keyboard and mouse actions
		void MainMapControl_MouseHover(object sender, EventArgs e) {
			// give map keyboard control
			MainMapControl.Focus();
		}
		void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		
		}

		void helpToolStripMenuItem_Click(object sender, EventArgs e) {
			
		}
		void txbLat_KeyPress(object sender, KeyPressEventArgs e) {
			// goto search coordinates
			if (e.KeyChar == '\r') {
				gotoSearchLocation(PointLatLng.Empty,12);
			}
		}
		void txbLon_KeyPress(object sender, KeyPressEventArgs e) {
			// goto search coordinates
			if (e.KeyChar == '\r') {
				gotoSearchLocation(PointLatLng.Empty,12);
			}
		}

		void btnMapProviderName_MouseClick(object sender, MouseEventArgs e)
		{
			// let the user select a mapprovider
			int currentMapProviderIndex = MapProviderIndex;
			selectMapProvider choice = new selectMapProvider(jmMapProviderList, currentMapProviderIndex);
			// Places the picker dialog just below the provider button, aligned with its left edge,
			// in screen coordinates.
			choice.Left = this.PointToScreen(new Point(btnMapProviderName.Left,0)).X;
			choice.Top = this.PointToScreen(new Point(0,btnMapProviderName.Bottom)).Y;
			choice.ShowDialog();
			MapProviderIndex = choice.returnIndex;
			// A return index of -1 means no provider was chosen. The previous index is restored
			// and the provider settings are not reapplied.
			if (MapProviderIndex == -1) {
				MapProviderIndex = currentMapProviderIndex;
				return;
			}  else {
				setMapProviderThings(MapProviderIndex);
			}
		}
		#endregion 'proces keyboard and mouse actions'

		#region direct routing functions
		void BtnRoutingFootClick(object sender, EventArgs e) {
			MakeRouteFoot();
		}

		void BtnRoutingBicycleClick(object sender, EventArgs e) {
			MakeRouteBicycle();
		}
		void BtnRoutingCarClick(object sender, EventArgs e) {
			MakeRouteCar();
		}
		
		#endregion 'direct routing functions'

		protected override void Dispose(bool disposing) {
			// The components container is disposed only during explicit disposal (disposing true).
			// The base class is disposed in both cases.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
