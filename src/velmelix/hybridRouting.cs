/*
 * Runs the hybrid routing tool window, which steers route building on the main map only through
 * static fields on MainForm and two delegates that its owner assigns. The constructor stores the
 * requested routing state and resets the shared switch values. When the window is shown, it picks
 * a transport mode, places itself and fills the provider list, which in turn sets the routing
 * keywords. The mode buttons send numeric codes through makeRouteChanges, then recolour themselves
 * from hybridRoutingState. Closing offers to save any route, clears it and sets the state to -1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET;
using Newtonsoft.Json;
using velmelix.testForms;

namespace velmelix
{
	public class hybridRouting : Form
	{
		public hybridRouting(int p_routingMode)
		{
			InitializeComponent();

			// Stored before SetRoutingModeButtonColours runs, because that method reads this
			// shared value to pick the highlighted button.
			MainForm.hybridRoutingState = p_routingMode;

			// first initialize list of selected route points
			MainForm.HrManualRoutePointList.Clear();
			// These three defaults match the designer's initial Checked values of the switches
			// (false, true, true), so the shared flags agree with what the window shows.
			MainForm.hybridRouteAskWaypointName = false;
			MainForm.hybridRouteSnapWaypointsToRoute = true;
			MainForm.hybridRouteSnapWaypointsToFavourite = true;

			SetRoutingModeButtonColours();

			// Tooltips follow the global preference, read once here.
			toolTip1.Active = MainForm.showTips;
		}

		/// <summary>
		/// Assigned by the owner before any button is used. Codes sent from here are 2 (Automatic),
		/// 1 (Manual), 0 (Idle), -1 (undo), -2 (clear), 11 (after a waypoint edit is confirmed) and
		/// 12 (show whole route).
		/// </summary>
		public dlgRouteChanges makeRouteChanges;
		/// <summary>
		/// Called with a text and a timeout value, for example 5000 in the how-to tips.
		/// </summary>
		public dlgShowWait showMessage;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnWholeRoute;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ComboBox cmbRoutingProvider;
		private System.Windows.Forms.Label lblRoutingProvider;
		private System.Windows.Forms.Button btnClearRoute;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.PictureBox pxbRoutingCar;
		private System.Windows.Forms.PictureBox pxbRoutingBicycle;
		private System.Windows.Forms.PictureBox pxbRoutingFoot;
		private QuaneLio.RoPanel pnlRoutingMode1;
		private QuaneLio.FendaBex btnEditWaypointNames;
		private QuaneLio.FendaBex btnSaveAsGPX;
		private QuaneLio.FendaBex btnClose1;
		private QuaneLio.FendaBex btnInfo;
		private testForms.RoSwitch chkSnapWaypointsToRoute;
		private testForms.RoSwitch ChkSnapWaypointsToFav;
		private testForms.RoSwitch chkAskWaypointName;
		private QuaneLio.FendaBex btnPerPoint;
		private QuaneLio.FendaBex btnStop;
		private QuaneLio.FendaBex btnPerSegment;
		private Color activeRoutingModeColour = Color.DarkGreen;
		/// <summary>
		/// Same ARGB as the mode buttons' designer BackColor, so an inactive button looks as it did
		/// at start.
		/// </summary>
		private Color inactiveRoutingModeColour = Color.FromArgb(255, 130, 160, 180);

		void HybridRoutingShown(object sender, EventArgs e)
		{
			// "none" falls back to car so that a transport mode is always highlighted and the
			// provider list can be built.
			if(MainForm.currentRoutingMode == "none"){
				setActiveTransportMode("car");
			}
			else{
				setActiveTransportMode(MainForm.currentRoutingMode);
			};

			// Place form at top right
			this.Left = MainForm.mainformLeft + MainForm.mainformWidth - this.Width - 4;
			this.Top = MainForm.mainformTop + 152;

			// Must follow setActiveTransportMode, because the provider list is chosen by
			// MainForm.HybridRoutingTransportMode.
			fillProviderCombi();

		}

		/// <summary>
		/// Rebuilds the list from the per-mode preference flags. The order differs by mode: bicycle
		/// lists Google before ORS. Whatever lands first becomes the default provider.
		/// </summary>
		void fillProviderCombi(){
		// make provider combi
			cmbRoutingProvider.Items.Clear();

			switch(MainForm.HybridRoutingTransportMode){
				case "foot":
					if(MainForm.useRoutingMapQuestPed){
						cmbRoutingProvider.Items.Add("Mapquest");
					};
					if(MainForm.useRoutingORSPed){
						cmbRoutingProvider.Items.Add("ORS");
					};
					if(MainForm.useRoutingGooglePed){
						cmbRoutingProvider.Items.Add("Google");
					};
					break;
				case "bicycle":
					if(MainForm.useRoutingMapQuestBic){
						cmbRoutingProvider.Items.Add("Mapquest");
					};
					if(MainForm.useRoutingGoogleBic){
						cmbRoutingProvider.Items.Add("Google");
					};
					if(MainForm.useRoutingORSBic){
						cmbRoutingProvider.Items.Add("ORS");
					};
					break;
				case "car":
					if(MainForm.useRoutingMapQuestCar){
						cmbRoutingProvider.Items.Add("Mapquest");
					};
					if(MainForm.useRoutingORSCar){
						cmbRoutingProvider.Items.Add("ORS");
					};
					if(MainForm.useRoutingGoogleCar){
						cmbRoutingProvider.Items.Add("Google");
					};
					break;
			};

			// The extra "Select route" entry is added only when at least two real providers exist.
			// With one provider it is never offered.
			if(cmbRoutingProvider.Items.Count > 1){
				// add fake provider:
				cmbRoutingProvider.Items.Add("Select route");
			};

			if((cmbRoutingProvider.Items != null)&&(cmbRoutingProvider.Items.Count > 0)){
				// Clear left no selection, so selecting item 0 raises SelectedIndexChanged. That
				// sets HybridRoutingProvider before the keywords are set again on the next lines.
				cmbRoutingProvider.SelectedItem = cmbRoutingProvider.Items[0].ToString();
				btnPerSegment.Enabled = true;
				setProviderKeywordsPerTransportMode();
			}
			else{
				ValteLor.infoBox.Display("No routing providers activated,\nAutomatic mode is disabled.\n\nYou can change this in preferences -> routing", "No routing providers");
				btnPerSegment.Enabled = false;
				// Switches to manual mode. BtnPerPointClick still returns early if the state is
				// already 1 or if HybridRoutingProvider is "none".
				BtnPerPointClick(null, null);
			};
		}

		void BtnPerSegmentClick(object sender, EventArgs e)
		{
			// Clicking the mode that is already active does nothing, so the same code is never
			// sent twice in a row.
			if(MainForm.hybridRoutingState == 2){return;};
			if(MainForm.HybridRoutingProvider == "none"){
				ValteLor.infoBox.Display("Please choose a transport mode first");
				return;
			};
			makeRouteChanges(2);
			SetRoutingModeButtonColours();
			if (MainForm.ShowHowToTips)
			{
				showMessage("Ctrl-click to plot waypoints", 5000);
			}
		}

		void BtnPerPointClick(object sender, EventArgs e)
		{
			if(	MainForm.hybridRoutingState == 1){return;};
			if(MainForm.HybridRoutingProvider == "none"){
				ValteLor.infoBox.Display("Please choose a transport mode first");
				return;
			};
			makeRouteChanges(1);
			SetRoutingModeButtonColours();
			if (MainForm.ShowHowToTips)
			{
				showMessage("Ctrl-click or Ctrl-drag to plot route points", 5000);
			}
		}

		void BtnStopClick(object sender, EventArgs e)
		{
			// Already idle, so nothing is sent.
			if(MainForm.hybridRoutingState == 0){return;};
			makeRouteChanges(0);
			SetRoutingModeButtonColours();
		}

		/// <summary>
		/// States 0, 1 and 2 highlight Idle, Manual and Automatic, and 99 leaves all three
		/// inactive. Any other value, such as -1, keeps the current colours.
		/// </summary>
		public void SetRoutingModeButtonColours(){
			switch(MainForm.hybridRoutingState){
				case 0:
					btnPerSegment.BackColor = inactiveRoutingModeColour;
					btnPerPoint.BackColor = inactiveRoutingModeColour;
					btnStop.BackColor = activeRoutingModeColour;
					break;
				case 1:
					btnPerSegment.BackColor = inactiveRoutingModeColour;
					btnPerPoint.BackColor = activeRoutingModeColour;
					btnStop.BackColor = inactiveRoutingModeColour;
					break;
				case 2:
					btnPerSegment.BackColor = activeRoutingModeColour;
					btnPerPoint.BackColor = inactiveRoutingModeColour;
					btnStop.BackColor = inactiveRoutingModeColour;
					break;
				case 99:
					btnPerSegment.BackColor = inactiveRoutingModeColour;
					btnPerPoint.BackColor = inactiveRoutingModeColour;
					btnStop.BackColor = inactiveRoutingModeColour;
					break;
			};
			btnPerSegment.Refresh();
			btnPerPoint.Refresh();
			btnStop.Refresh();
			pnlRoutingMode1.Focus();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			if(okToCloseForm()){
				Close();
			};
		}

		/// <summary>
		/// The Close button also arrives here through Close(), so okToCloseForm runs a second time
		/// by that path.
		/// </summary>
		void HybridRoutingFormClosing(object sender, FormClosingEventArgs e)
		{
			if(okToCloseForm()){
				e.Cancel = false;
			}
			else{
				e.Cancel = true;
			};
		}

		bool okToCloseForm(){
			// Asks only if the automatic overlay holds routes or HrMain has segments. Cancel keeps
			// the form open, Yes runs the save dialog first, and No goes straight on.
			if((MainForm.ovlHybridRoutesAutomatic.Routes.Count > 0)||(MainForm.HrMain.SegmentCount > 0)){
				DialogResult dlgr = ValteLor.infoBox.Display("If you close hybrid routing, the route will be removed.\nWhat do you want?", "There is a hybrid route on the map", "Save and close", DialogResult.Yes, "Close", DialogResult.No, "Cancel", DialogResult.Cancel, 3);
				if(dlgr == DialogResult.Cancel){
					return false;
				}
				else{
					if(dlgr == DialogResult.Yes){
						BtnSaveAsGPXClick(null, null);
					};
				};
			};
			// The route is cleared on every accepted close, whether or not it was saved.
			BtnClearRouteClick(null, null);
			// in case the clear button was never clicked - unlikely, but hey
			MainForm.ovlPointsOverRoutes.Markers.Clear();

			// -1 matches none of the colour cases in SetRoutingModeButtonColours.
			MainForm.hybridRoutingState = -1;

			return true;
		}

		void PxbRoutingFootClick(object sender, EventArgs e)
		{
			setActiveTransportMode("foot");
			// Refilling resets the provider to the first entry for the new mode.
			fillProviderCombi();
		}

		void PxbRoutingBicycleClick(object sender, EventArgs e)
		{
			setActiveTransportMode("bicycle");
			fillProviderCombi();
		}

		void PxbRoutingCarClick(object sender, EventArgs e)
		{
			setActiveTransportMode("car");
			fillProviderCombi();
		}

		void BtnUndoClick(object sender, EventArgs e)
		{
			makeRouteChanges(-1);
		}

		void BtnClearRouteClick(object sender, EventArgs e)
		{
			makeRouteChanges(-2);
		}

		void ChkAskWaypointNameCheckedChanged(object sender, EventArgs e)
		{
			MainForm.hybridRouteAskWaypointName = chkAskWaypointName.Checked;
		}

		void BtnEditWaypointNamesClick(object sender, EventArgs e)
		{
			// Manual plotting is stopped before the modal editor opens. Code 11 is sent only when
			// the editor returns OK.
			if(MainForm.hybridRoutingState == 1){BtnStopClick(null, null);};
			waypointsHRListEdit editForm = new waypointsHRListEdit();
			DialogResult dr = editForm.ShowDialog();
			if(dr == DialogResult.OK){
				makeRouteChanges(11);
			};
			pnlRoutingMode1.Focus();
		}

		void CmbRoutingProviderSelectedIndexChanged(object sender, EventArgs e)
		{
			// Both branches store the provider, but only a real provider recomputes the keywords.
			if(cmbRoutingProvider.SelectedItem.ToString() == "Select route"){
				MainForm.HybridRoutingProvider = cmbRoutingProvider.SelectedItem.ToString();
			}
			else{
				MainForm.HybridRoutingProvider = cmbRoutingProvider.SelectedItem.ToString();
				setProviderKeywordsPerTransportMode();
			};
		}

		/// <summary>
		/// Only "foot" and "none" change MainForm.currentRoutingMode, while car and bicycle leave
		/// it as it was. An unknown string changes no colours and only refreshes the keywords.
		/// </summary>
		private void setActiveTransportMode(string p_transportMode){
			switch (p_transportMode){
				case "car":
					MainForm.HybridRoutingTransportMode = "car";
					pxbRoutingCar.BackColor = Color.Gold;
					pxbRoutingBicycle.BackColor = Color.LightBlue;
					pxbRoutingFoot.BackColor = Color.LightBlue;
					break;
				case "bicycle":
					MainForm.HybridRoutingTransportMode = "bicycle";
					pxbRoutingCar.BackColor = Color.LightBlue;
					pxbRoutingBicycle.BackColor = Color.Gold;
					pxbRoutingFoot.BackColor = Color.LightBlue;
					break;
				case "foot":
					MainForm.HybridRoutingTransportMode = "foot";
					MainForm.currentRoutingMode = "pedestrian";
					pxbRoutingCar.BackColor = Color.LightBlue;
					pxbRoutingBicycle.BackColor = Color.LightBlue;
					pxbRoutingFoot.BackColor = Color.Gold;
					break;
				case "none":
					MainForm.HybridRoutingTransportMode = "none";
					MainForm.currentRoutingMode = "none";
					pxbRoutingCar.BackColor = Color.LightBlue;
					pxbRoutingBicycle.BackColor = Color.LightBlue;
					pxbRoutingFoot.BackColor = Color.LightBlue;
					break;
			};
			setProviderKeywordsPerTransportMode();
		}

		private void setProviderKeywordsPerTransportMode(){

			// only if there are transport modes available
			if(cmbRoutingProvider.Items.Count == 0){return;};

			// for use by automatic routing
			MainForm.hybridRoutingFinalKeyword = getKeyword(cmbRoutingProvider.SelectedItem.ToString());

			// for use by other routing functions
			MainForm.hybridRoutingFinalMapquestKeyword = getKeyword("Mapquest");
			// The calls run in this order, so the three static keyword fields end up holding
			// Google's values.
			MainForm.hybridRoutingFinalBingKeyword = getKeyword("Bing");
			MainForm.hybridRoutingFinalGoogleKeyword = getKeyword("Google");
		}

		/// <summary>
		/// Overwrites the three static keyword fields as a side effect, then returns the field for
		/// the current transport mode. Example: "Google" with bicycle gives "bicycling". A provider
		/// with no case, such as "ORS", keeps the fields from the previous call, so its result
		/// depends on what was looked up before.
		/// </summary>
		private string getKeyword(string p_providerName){
			switch(p_providerName){
				case "Mapquest":
					hybridRoutingTransportFootKeyword = "pedestrian";
					hybridRoutingTransportBicycleKeyword = "bicycle";
					hybridRoutingTransportCarKeyword = "fastest";
					break;
				case "Bing":
					hybridRoutingTransportFootKeyword = "Walking";
					hybridRoutingTransportBicycleKeyword = "Driving";
					hybridRoutingTransportCarKeyword = "Driving";
					break;
				case "Google":
					hybridRoutingTransportFootKeyword = "walking";
					hybridRoutingTransportBicycleKeyword = "bicycling";
					hybridRoutingTransportCarKeyword = "driving";
					break;
				case "Select route":
					hybridRoutingTransportFootKeyword = "walking";
					hybridRoutingTransportBicycleKeyword = "bicycling";
					hybridRoutingTransportCarKeyword = "driving";
					break;
			};
			// Stays empty when the transport mode is not foot, bicycle or car.
			string transportKeyword = "";
			switch(MainForm.HybridRoutingTransportMode){
				case "foot":
					transportKeyword = hybridRoutingTransportFootKeyword;
					break;
				case "bicycle":
					transportKeyword = hybridRoutingTransportBicycleKeyword;
					break;
				case "car":
					transportKeyword = hybridRoutingTransportCarKeyword;
					break;
			};
			return transportKeyword;
		}

		public void BtnSaveAsGPXClick(object sender, EventArgs e)
		{
			if(MainForm.hybridRoutingState == 1){BtnStopClick(null, null);};
			SaveHybridRoute SaveHybridRouteForm = new SaveHybridRoute();
			// Routes the save form's messages through this form's own showMessage delegate.
			SaveHybridRouteForm.showMessageHR = new dlgShowMessage(showMess);
			SaveHybridRouteForm.ShowDialog();
		}

		public delegate void dlgShowMessage(string p_message, int p_timeout);

		public void showMess(string p_text, int p_time){
			showMessage(p_text, p_time);
		}

		void ChkSnapWaypointsToRouteCheckedChanged(object sender, EventArgs e)
		{
			MainForm.hybridRouteSnapWaypointsToRoute = chkSnapWaypointsToRoute.Checked;
		}

		void ChkSnapWaypointsToFavCheckedChanged(object sender, EventArgs e)
		{
			MainForm.hybridRouteSnapWaypointsToFavourite = ChkSnapWaypointsToFav.Checked;
		}

		void PxbInfoClick(object sender, EventArgs e)
		{
			HelpTools.ShowHelpPdf();
		}

		void HybridRoutingFormClosed(object sender, FormClosedEventArgs e)
		{
			// Drops the main form's reference so that it can tell the window is gone.
			MainForm.HrRouting = null;
		}

		void BtnWholeRouteClick(object sender, EventArgs e)
		{
			makeRouteChanges(12);
		}

		/// <summary>
		/// Static and shared, and rewritten on every getKeyword call.
		/// </summary>
		public static string hybridRoutingTransportFootKeyword = "";
		public static string hybridRoutingTransportBicycleKeyword = "";
		public static string hybridRoutingTransportCarKeyword = "";

		void hybridRouting_MouseEnter(object sender, EventArgs e)
		{
			// Takes focus on hover, so a single click on a control acts without first activating
			// the window.
			this.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three switches are wired to Click, not CheckedChanged, so the shared flags change
		/// only on user clicks. The window is TopMost, hidden from the taskbar and fixed at 172
		/// pixels wide.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hybridRouting));
			System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
			this.pxbRoutingFoot = new System.Windows.Forms.PictureBox();
			this.pxbRoutingBicycle = new System.Windows.Forms.PictureBox();
			this.pxbRoutingCar = new System.Windows.Forms.PictureBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnClearRoute = new System.Windows.Forms.Button();
			this.lblRoutingProvider = new System.Windows.Forms.Label();
			this.cmbRoutingProvider = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnWholeRoute = new System.Windows.Forms.Button();
			this.chkAskWaypointName = new testForms.RoSwitch();
			this.ChkSnapWaypointsToFav = new testForms.RoSwitch();
			this.chkSnapWaypointsToRoute = new testForms.RoSwitch();
			this.btnPerPoint = new QuaneLio.FendaBex();
			this.btnPerSegment = new QuaneLio.FendaBex();
			this.btnInfo = new QuaneLio.FendaBex();
			this.btnClose1 = new QuaneLio.FendaBex();
			this.btnSaveAsGPX = new QuaneLio.FendaBex();
			this.btnEditWaypointNames = new QuaneLio.FendaBex();
			this.pnlRoutingMode1 = new QuaneLio.RoPanel();
			this.btnStop = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.pxbRoutingFoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRoutingBicycle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRoutingCar)).BeginInit();
			this.pnlRoutingMode1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pxbRoutingFoot
			// 
			this.pxbRoutingFoot.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pxbRoutingFoot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbRoutingFoot.BackgroundImage")));
			this.pxbRoutingFoot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbRoutingFoot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbRoutingFoot.Location = new System.Drawing.Point(13, 18);
			this.pxbRoutingFoot.Name = "pxbRoutingFoot";
			this.pxbRoutingFoot.Size = new System.Drawing.Size(30, 30);
			this.pxbRoutingFoot.TabIndex = 54;
			this.pxbRoutingFoot.TabStop = false;
			this.toolTip1.SetToolTip(this.pxbRoutingFoot, "Pedestrian route");
			this.pxbRoutingFoot.Click += new System.EventHandler(this.PxbRoutingFootClick);
			// 
			// pxbRoutingBicycle
			// 
			this.pxbRoutingBicycle.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pxbRoutingBicycle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbRoutingBicycle.BackgroundImage")));
			this.pxbRoutingBicycle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbRoutingBicycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbRoutingBicycle.Location = new System.Drawing.Point(58, 18);
			this.pxbRoutingBicycle.Name = "pxbRoutingBicycle";
			this.pxbRoutingBicycle.Size = new System.Drawing.Size(30, 30);
			this.pxbRoutingBicycle.TabIndex = 55;
			this.pxbRoutingBicycle.TabStop = false;
			this.toolTip1.SetToolTip(this.pxbRoutingBicycle, "Bicycle route");
			this.pxbRoutingBicycle.Click += new System.EventHandler(this.PxbRoutingBicycleClick);
			// 
			// pxbRoutingCar
			// 
			this.pxbRoutingCar.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.pxbRoutingCar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbRoutingCar.BackgroundImage")));
			this.pxbRoutingCar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbRoutingCar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbRoutingCar.Location = new System.Drawing.Point(103, 18);
			this.pxbRoutingCar.Name = "pxbRoutingCar";
			this.pxbRoutingCar.Size = new System.Drawing.Size(30, 30);
			this.pxbRoutingCar.TabIndex = 56;
			this.pxbRoutingCar.TabStop = false;
			this.toolTip1.SetToolTip(this.pxbRoutingCar, "Car route");
			this.pxbRoutingCar.Click += new System.EventHandler(this.PxbRoutingCarClick);
			// 
			// lblMode
			// 
			this.lblMode.AutoSize = true;
			this.lblMode.Location = new System.Drawing.Point(34, 0);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(84, 13);
			this.lblMode.TabIndex = 57;
			this.lblMode.Text = "Transport mode:";
			// 
			// btnUndo
			// 
			this.btnUndo.BackColor = System.Drawing.Color.Gainsboro;
			this.btnUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUndo.BackgroundImage")));
			this.btnUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnUndo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUndo.Location = new System.Drawing.Point(63, 293);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(30, 30);
			this.btnUndo.TabIndex = 6;
			this.toolTip1.SetToolTip(this.btnUndo, "Remove last: In automatic mode removes the last waypoint and route segment;\r\nin manual mode removes the last route point");
			this.btnUndo.UseVisualStyleBackColor = false;
			this.btnUndo.Click += new System.EventHandler(this.BtnUndoClick);
			// 
			// btnClearRoute
			// 
			this.btnClearRoute.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClearRoute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearRoute.BackgroundImage")));
			this.btnClearRoute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClearRoute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnClearRoute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearRoute.Location = new System.Drawing.Point(108, 293);
			this.btnClearRoute.Name = "btnClearRoute";
			this.btnClearRoute.Size = new System.Drawing.Size(30, 30);
			this.btnClearRoute.TabIndex = 7;
			this.toolTip1.SetToolTip(this.btnClearRoute, "Clears the route");
			this.btnClearRoute.UseVisualStyleBackColor = false;
			this.btnClearRoute.Click += new System.EventHandler(this.BtnClearRouteClick);
			// 
			// lblRoutingProvider
			// 
			this.lblRoutingProvider.AutoSize = true;
			this.lblRoutingProvider.Location = new System.Drawing.Point(4, 55);
			this.lblRoutingProvider.Name = "lblRoutingProvider";
			this.lblRoutingProvider.Size = new System.Drawing.Size(99, 13);
			this.lblRoutingProvider.TabIndex = 62;
			this.lblRoutingProvider.Text = "Routing provider(s):";
			// 
			// cmbRoutingProvider
			// 
			this.cmbRoutingProvider.AllowDrop = true;
			this.cmbRoutingProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRoutingProvider.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbRoutingProvider.FormattingEnabled = true;
			this.cmbRoutingProvider.Location = new System.Drawing.Point(4, 71);
			this.cmbRoutingProvider.Name = "cmbRoutingProvider";
			this.cmbRoutingProvider.Size = new System.Drawing.Size(139, 23);
			this.cmbRoutingProvider.TabIndex = 0;
			this.cmbRoutingProvider.SelectedIndexChanged += new System.EventHandler(this.CmbRoutingProviderSelectedIndexChanged);
			// 
			// btnWholeRoute
			// 
			this.btnWholeRoute.BackColor = System.Drawing.Color.Gainsboro;
			this.btnWholeRoute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWholeRoute.BackgroundImage")));
			this.btnWholeRoute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnWholeRoute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnWholeRoute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWholeRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnWholeRoute.Location = new System.Drawing.Point(19, 293);
			this.btnWholeRoute.Name = "btnWholeRoute";
			this.btnWholeRoute.Size = new System.Drawing.Size(30, 30);
			this.btnWholeRoute.TabIndex = 5;
			this.toolTip1.SetToolTip(this.btnWholeRoute, "Zooms the map to show the complete route");
			this.btnWholeRoute.UseVisualStyleBackColor = false;
			this.btnWholeRoute.Click += new System.EventHandler(this.BtnWholeRouteClick);
			// 
			// chkAskWaypointName
			// 
			this.chkAskWaypointName.BackColor = System.Drawing.SystemColors.Control;
			this.chkAskWaypointName.Checked = false;
			this.chkAskWaypointName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkAskWaypointName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAskWaypointName.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkAskWaypointName.IrisWidth = 1;
			this.chkAskWaypointName.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkAskWaypointName.KeyholeBorderWidth = 1;
			this.chkAskWaypointName.KeyholeColor = System.Drawing.Color.White;
			this.chkAskWaypointName.KeyholeGap = 1;
			this.chkAskWaypointName.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkAskWaypointName.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkAskWaypointName.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkAskWaypointName.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkAskWaypointName.Location = new System.Drawing.Point(4, 142);
			this.chkAskWaypointName.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkAskWaypointName.Name = "chkAskWaypointName";
			this.chkAskWaypointName.Size = new System.Drawing.Size(153, 18);
			this.chkAskWaypointName.SlideRatio = 0.7D;
			this.chkAskWaypointName.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkAskWaypointName.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkAskWaypointName.SwitchBorderWidth = 0;
			this.chkAskWaypointName.TabIndex = 3;
			this.chkAskWaypointName.TemplateSwitch = null;
			this.chkAskWaypointName.Text = "Ask waypoint names";
			this.toolTip1.SetToolTip(this.chkAskWaypointName, "For every new placed waypoint, an edit window opens\r\nto fill in the details of that waypoint");
			this.chkAskWaypointName.UseVisualStyleBackColor = false;
			this.chkAskWaypointName.Click += new System.EventHandler(this.ChkAskWaypointNameCheckedChanged);
			// 
			// ChkSnapWaypointsToFav
			// 
			this.ChkSnapWaypointsToFav.BackColor = System.Drawing.SystemColors.Control;
			this.ChkSnapWaypointsToFav.Checked = true;
			this.ChkSnapWaypointsToFav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ChkSnapWaypointsToFav.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ChkSnapWaypointsToFav.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.ChkSnapWaypointsToFav.IrisWidth = 1;
			this.ChkSnapWaypointsToFav.KeyholeBorderColor = System.Drawing.Color.Black;
			this.ChkSnapWaypointsToFav.KeyholeBorderWidth = 1;
			this.ChkSnapWaypointsToFav.KeyholeColor = System.Drawing.Color.White;
			this.ChkSnapWaypointsToFav.KeyholeGap = 1;
			this.ChkSnapWaypointsToFav.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.ChkSnapWaypointsToFav.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.ChkSnapWaypointsToFav.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.ChkSnapWaypointsToFav.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.ChkSnapWaypointsToFav.Location = new System.Drawing.Point(4, 121);
			this.ChkSnapWaypointsToFav.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.ChkSnapWaypointsToFav.Name = "ChkSnapWaypointsToFav";
			this.ChkSnapWaypointsToFav.Size = new System.Drawing.Size(153, 18);
			this.ChkSnapWaypointsToFav.SlideRatio = 0.7D;
			this.ChkSnapWaypointsToFav.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.ChkSnapWaypointsToFav.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.ChkSnapWaypointsToFav.SwitchBorderWidth = 0;
			this.ChkSnapWaypointsToFav.TabIndex = 2;
			this.ChkSnapWaypointsToFav.TemplateSwitch = null;
			this.ChkSnapWaypointsToFav.Text = "Snap waypoints to favs.";
			this.toolTip1.SetToolTip(this.ChkSnapWaypointsToFav, "If the waypoint is placed within the \"magnet area\" of a favourite,\r\nthe waypoint is moved to the exact position of the favourite.");
			this.ChkSnapWaypointsToFav.UseVisualStyleBackColor = false;
			this.ChkSnapWaypointsToFav.Click += new System.EventHandler(this.ChkSnapWaypointsToFavCheckedChanged);
			// 
			// chkSnapWaypointsToRoute
			// 
			this.chkSnapWaypointsToRoute.BackColor = System.Drawing.SystemColors.Control;
			this.chkSnapWaypointsToRoute.Checked = true;
			this.chkSnapWaypointsToRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSnapWaypointsToRoute.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSnapWaypointsToRoute.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkSnapWaypointsToRoute.IrisWidth = 1;
			this.chkSnapWaypointsToRoute.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkSnapWaypointsToRoute.KeyholeBorderWidth = 1;
			this.chkSnapWaypointsToRoute.KeyholeColor = System.Drawing.Color.White;
			this.chkSnapWaypointsToRoute.KeyholeGap = 1;
			this.chkSnapWaypointsToRoute.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkSnapWaypointsToRoute.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkSnapWaypointsToRoute.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkSnapWaypointsToRoute.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkSnapWaypointsToRoute.Location = new System.Drawing.Point(4, 100);
			this.chkSnapWaypointsToRoute.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkSnapWaypointsToRoute.Name = "chkSnapWaypointsToRoute";
			this.chkSnapWaypointsToRoute.Size = new System.Drawing.Size(153, 18);
			this.chkSnapWaypointsToRoute.SlideRatio = 0.7D;
			this.chkSnapWaypointsToRoute.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkSnapWaypointsToRoute.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkSnapWaypointsToRoute.SwitchBorderWidth = 0;
			this.chkSnapWaypointsToRoute.TabIndex = 1;
			this.chkSnapWaypointsToRoute.TemplateSwitch = null;
			this.chkSnapWaypointsToRoute.Text = "Snap waypoints to route";
			this.toolTip1.SetToolTip(this.chkSnapWaypointsToRoute, "If the calculated route segment does not end exactly at the clicked point,\r\nthe waypoint is moved to the end of the route segment.");
			this.chkSnapWaypointsToRoute.UseVisualStyleBackColor = false;
			this.chkSnapWaypointsToRoute.Click += new System.EventHandler(this.ChkSnapWaypointsToRouteCheckedChanged);
			// 
			// btnPerPoint
			// 
			this.btnPerPoint.AutoSizeFont = false;
			this.btnPerPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnPerPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnPerPoint.BackImageScale = 100F;
			this.btnPerPoint.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnPerPoint.BorderWidth = 2;
			this.btnPerPoint.CornerRadius = 5;
			this.btnPerPoint.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnPerPoint.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnPerPoint.FocussedBorderWidth = 2;
			this.btnPerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPerPoint.ForeColor = System.Drawing.Color.White;
			this.btnPerPoint.Location = new System.Drawing.Point(9, 57);
			this.btnPerPoint.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnPerPoint.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnPerPoint.MouseOverBorderWidth = 2;
			this.btnPerPoint.MouseOverForeColor = System.Drawing.Color.White;
			this.btnPerPoint.Name = "btnPerPoint";
			this.btnPerPoint.Size = new System.Drawing.Size(78, 21);
			this.btnPerPoint.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnPerPoint.TabIndex = 70;
			this.btnPerPoint.TemplateButton = null;
			this.btnPerPoint.Text = "Manual";
			this.btnPerPoint.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnPerPoint.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnPerPoint, "For every (right) click on the map, a new route point is added.");
			this.btnPerPoint.Transparency = 255;
			this.btnPerPoint.UseVisualStyleBackColor = false;
			this.btnPerPoint.Click += new System.EventHandler(this.BtnPerPointClick);
			// 
			// btnPerSegment
			// 
			this.btnPerSegment.AutoSizeFont = false;
			this.btnPerSegment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnPerSegment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnPerSegment.BackImageScale = 100F;
			this.btnPerSegment.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnPerSegment.BorderWidth = 2;
			this.btnPerSegment.CornerRadius = 5;
			this.btnPerSegment.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnPerSegment.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnPerSegment.FocussedBorderWidth = 2;
			this.btnPerSegment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPerSegment.ForeColor = System.Drawing.Color.White;
			this.btnPerSegment.Location = new System.Drawing.Point(8, 28);
			this.btnPerSegment.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnPerSegment.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnPerSegment.MouseOverBorderWidth = 2;
			this.btnPerSegment.MouseOverForeColor = System.Drawing.Color.White;
			this.btnPerSegment.Name = "btnPerSegment";
			this.btnPerSegment.Size = new System.Drawing.Size(78, 21);
			this.btnPerSegment.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnPerSegment.TabIndex = 71;
			this.btnPerSegment.TemplateButton = null;
			this.btnPerSegment.Text = "Automatic";
			this.btnPerSegment.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnPerSegment.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnPerSegment, "For every (right) click on the map, a waypoint is added\r\nand a new route segment is calculated.");
			this.btnPerSegment.Transparency = 255;
			this.btnPerSegment.UseVisualStyleBackColor = false;
			this.btnPerSegment.Click += new System.EventHandler(this.BtnPerSegmentClick);
			// 
			// btnInfo
			// 
			this.btnInfo.AutoSizeFont = false;
			this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
			this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnInfo.BackImageScale = 90F;
			this.btnInfo.BorderColor = System.Drawing.SystemColors.ButtonFace;
			this.btnInfo.BorderWidth = 2;
			this.btnInfo.CornerRadius = 4;
			this.btnInfo.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnInfo.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnInfo.FocussedBorderWidth = 2;
			this.btnInfo.Location = new System.Drawing.Point(119, 208);
			this.btnInfo.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnInfo.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
			this.btnInfo.MouseOverBorderWidth = 2;
			this.btnInfo.MouseOverForeColor = System.Drawing.Color.Black;
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new System.Drawing.Size(28, 28);
			this.btnInfo.Style = QuaneLio.FendaBex.Styles.Ellipse;
			this.btnInfo.TabIndex = 11;
			this.btnInfo.TemplateButton = null;
			this.btnInfo.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnInfo.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnInfo.Transparency = 255;
			this.btnInfo.UseVisualStyleBackColor = true;
			this.btnInfo.Click += new System.EventHandler(this.PxbInfoClick);
			// 
			// btnClose1
			// 
			this.btnClose1.AutoSizeFont = false;
			this.btnClose1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose1.BackImageScale = 100F;
			this.btnClose1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClose1.BorderWidth = 2;
			this.btnClose1.CornerRadius = 5;
			this.btnClose1.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnClose1.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnClose1.FocussedBorderWidth = 2;
			this.btnClose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose1.ForeColor = System.Drawing.Color.White;
			this.btnClose1.Location = new System.Drawing.Point(19, 393);
			this.btnClose1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose1.MouseOverBorderWidth = 2;
			this.btnClose1.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose1.Name = "btnClose1";
			this.btnClose1.Size = new System.Drawing.Size(120, 21);
			this.btnClose1.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnClose1.TabIndex = 10;
			this.btnClose1.TemplateButton = null;
			this.btnClose1.Text = "Close";
			this.btnClose1.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnClose1.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnClose1.Transparency = 255;
			this.btnClose1.UseVisualStyleBackColor = false;
			this.btnClose1.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnSaveAsGPX
			// 
			this.btnSaveAsGPX.AutoSizeFont = false;
			this.btnSaveAsGPX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSaveAsGPX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSaveAsGPX.BackImageScale = 100F;
			this.btnSaveAsGPX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnSaveAsGPX.BorderWidth = 2;
			this.btnSaveAsGPX.CornerRadius = 5;
			this.btnSaveAsGPX.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnSaveAsGPX.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnSaveAsGPX.FocussedBorderWidth = 2;
			this.btnSaveAsGPX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSaveAsGPX.ForeColor = System.Drawing.Color.White;
			this.btnSaveAsGPX.Location = new System.Drawing.Point(19, 362);
			this.btnSaveAsGPX.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSaveAsGPX.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSaveAsGPX.MouseOverBorderWidth = 2;
			this.btnSaveAsGPX.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSaveAsGPX.Name = "btnSaveAsGPX";
			this.btnSaveAsGPX.Size = new System.Drawing.Size(120, 21);
			this.btnSaveAsGPX.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnSaveAsGPX.TabIndex = 9;
			this.btnSaveAsGPX.TemplateButton = null;
			this.btnSaveAsGPX.Text = "Save route";
			this.btnSaveAsGPX.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnSaveAsGPX.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnSaveAsGPX.Transparency = 255;
			this.btnSaveAsGPX.UseVisualStyleBackColor = false;
			this.btnSaveAsGPX.Click += new System.EventHandler(this.BtnSaveAsGPXClick);
			// 
			// btnEditWaypointNames
			// 
			this.btnEditWaypointNames.AutoSizeFont = false;
			this.btnEditWaypointNames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnEditWaypointNames.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnEditWaypointNames.BackImageScale = 100F;
			this.btnEditWaypointNames.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnEditWaypointNames.BorderWidth = 2;
			this.btnEditWaypointNames.CornerRadius = 5;
			this.btnEditWaypointNames.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnEditWaypointNames.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnEditWaypointNames.FocussedBorderWidth = 2;
			this.btnEditWaypointNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditWaypointNames.ForeColor = System.Drawing.Color.White;
			this.btnEditWaypointNames.Location = new System.Drawing.Point(19, 332);
			this.btnEditWaypointNames.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnEditWaypointNames.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnEditWaypointNames.MouseOverBorderWidth = 2;
			this.btnEditWaypointNames.MouseOverForeColor = System.Drawing.Color.White;
			this.btnEditWaypointNames.Name = "btnEditWaypointNames";
			this.btnEditWaypointNames.Size = new System.Drawing.Size(120, 21);
			this.btnEditWaypointNames.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnEditWaypointNames.TabIndex = 8;
			this.btnEditWaypointNames.TemplateButton = null;
			this.btnEditWaypointNames.Text = "Edit waypoint names";
			this.btnEditWaypointNames.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnEditWaypointNames.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnEditWaypointNames.Transparency = 255;
			this.btnEditWaypointNames.UseVisualStyleBackColor = false;
			this.btnEditWaypointNames.Click += new System.EventHandler(this.BtnEditWaypointNamesClick);
			// 
			// pnlRoutingMode1
			// 
			this.pnlRoutingMode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(210)))), ((int)(((byte)(220)))));
			this.pnlRoutingMode1.BorderColor = System.Drawing.Color.Gray;
			this.pnlRoutingMode1.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.pnlRoutingMode1.BorderWidth = 2;
			this.pnlRoutingMode1.Controls.Add(this.btnStop);
			this.pnlRoutingMode1.Controls.Add(this.btnPerPoint);
			this.pnlRoutingMode1.Controls.Add(this.btnPerSegment);
			this.pnlRoutingMode1.CornerRadius = 7;
			graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.pnlRoutingMode1.GraphPath = graphicsPath1;
			this.pnlRoutingMode1.Location = new System.Drawing.Point(18, 168);
			this.pnlRoutingMode1.Name = "pnlRoutingMode1";
			this.pnlRoutingMode1.Size = new System.Drawing.Size(95, 115);
			this.pnlRoutingMode1.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.pnlRoutingMode1.TabIndex = 69;
			this.pnlRoutingMode1.Titlebar = true;
			this.pnlRoutingMode1.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
			this.pnlRoutingMode1.TitlebarHeight = 20;
			this.pnlRoutingMode1.TitlebarLineColor = System.Drawing.Color.Gray;
			this.pnlRoutingMode1.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.pnlRoutingMode1.TitlebarLineWidth = 1;
			this.pnlRoutingMode1.TitlebarText = "Routing mode";
			// 
			// btnStop
			// 
			this.btnStop.AutoSizeFont = false;
			this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnStop.BackImageScale = 100F;
			this.btnStop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnStop.BorderWidth = 2;
			this.btnStop.CornerRadius = 5;
			this.btnStop.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnStop.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnStop.FocussedBorderWidth = 2;
			this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStop.ForeColor = System.Drawing.Color.White;
			this.btnStop.Location = new System.Drawing.Point(8, 85);
			this.btnStop.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnStop.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnStop.MouseOverBorderWidth = 2;
			this.btnStop.MouseOverForeColor = System.Drawing.Color.White;
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(78, 21);
			this.btnStop.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			this.btnStop.TabIndex = 70;
			this.btnStop.TemplateButton = null;
			this.btnStop.Text = "Idle";
			this.btnStop.TextAlignHorizontal = QuaneLio.FendaBex.AlignmentH.Center;
			this.btnStop.TextAlignVertical = QuaneLio.FendaBex.AlignmentV.Center;
			this.btnStop.Transparency = 255;
			this.btnStop.UseVisualStyleBackColor = false;
			this.btnStop.Click += new System.EventHandler(this.BtnStopClick);
			// 
			// hybridRouting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(156, 421);
			this.Controls.Add(this.chkAskWaypointName);
			this.Controls.Add(this.ChkSnapWaypointsToFav);
			this.Controls.Add(this.chkSnapWaypointsToRoute);
			this.Controls.Add(this.btnInfo);
			this.Controls.Add(this.btnClose1);
			this.Controls.Add(this.btnSaveAsGPX);
			this.Controls.Add(this.btnEditWaypointNames);
			this.Controls.Add(this.pnlRoutingMode1);
			this.Controls.Add(this.btnWholeRoute);
			this.Controls.Add(this.btnClearRoute);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.cmbRoutingProvider);
			this.Controls.Add(this.lblRoutingProvider);
			this.Controls.Add(this.lblMode);
			this.Controls.Add(this.pxbRoutingCar);
			this.Controls.Add(this.pxbRoutingBicycle);
			this.Controls.Add(this.pxbRoutingFoot);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(172, 484);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(172, 460);
			this.Name = "hybridRouting";
			this.ShowInTaskbar = false;
			this.Text = "Hybrid routing";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HybridRoutingFormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HybridRoutingFormClosed);
			this.Shown += new System.EventHandler(this.HybridRoutingShown);
			this.MouseEnter += new System.EventHandler(this.hybridRouting_MouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.pxbRoutingFoot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRoutingBicycle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRoutingCar)).EndInit();
			this.pnlRoutingMode1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
