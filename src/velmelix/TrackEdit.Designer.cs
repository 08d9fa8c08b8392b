namespace velmelix
{
	partial class TrackEdit
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblTrack;
		public System.Windows.Forms.ComboBox cmbTracks;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txbDescription;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnColour;
		private System.Windows.Forms.Label lblFacts;
		public System.Windows.Forms.CheckBox chkShowGradients;
		public System.Windows.Forms.CheckBox chkShowTrackpoints;
		private System.Windows.Forms.Label lblDeviation;
		private System.Windows.Forms.NumericUpDown nudDeviation;
		private System.Windows.Forms.Label lblDistance;
		private System.Windows.Forms.NumericUpDown nudDistance;
		private System.Windows.Forms.Button btnOptimize;
		private System.Windows.Forms.Button btnSaveOptimized;
		private System.Windows.Forms.Label lblOptimized;
		private System.Windows.Forms.Button btnElevation;
		private System.Windows.Forms.Button btnProfile;
		private System.Windows.Forms.Button btnDraw;
		private System.Windows.Forms.Button btnStopDraw;
		private System.Windows.Forms.Button btnClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTrack = new System.Windows.Forms.Label();
			this.cmbTracks = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txbDescription = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnColour = new System.Windows.Forms.Button();
			this.lblFacts = new System.Windows.Forms.Label();
			this.chkShowGradients = new System.Windows.Forms.CheckBox();
			this.chkShowTrackpoints = new System.Windows.Forms.CheckBox();
			this.lblDeviation = new System.Windows.Forms.Label();
			this.nudDeviation = new System.Windows.Forms.NumericUpDown();
			this.lblDistance = new System.Windows.Forms.Label();
			this.nudDistance = new System.Windows.Forms.NumericUpDown();
			this.btnOptimize = new System.Windows.Forms.Button();
			this.btnSaveOptimized = new System.Windows.Forms.Button();
			this.lblOptimized = new System.Windows.Forms.Label();
			this.btnElevation = new System.Windows.Forms.Button();
			this.btnProfile = new System.Windows.Forms.Button();
			this.btnDraw = new System.Windows.Forms.Button();
			this.btnStopDraw = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudDeviation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDistance)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTrack
			// 
			this.lblTrack.Location = new System.Drawing.Point(12, 13);
			this.lblTrack.Name = "lblTrack";
			this.lblTrack.Size = new System.Drawing.Size(76, 17);
			this.lblTrack.TabIndex = 0;
			this.lblTrack.Text = "Track";
			// 
			// cmbTracks
			// 
			this.cmbTracks.Location = new System.Drawing.Point(90, 10);
			this.cmbTracks.Name = "cmbTracks";
			this.cmbTracks.Size = new System.Drawing.Size(188, 21);
			this.cmbTracks.TabIndex = 1;
			this.cmbTracks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTracks.SelectedIndexChanged += new System.EventHandler(this.CmbTracksSelectedIndexChanged);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 43);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(76, 17);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Name";
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(90, 40);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(188, 20);
			this.txbName.TabIndex = 3;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(12, 69);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(76, 17);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			// 
			// txbDescription
			// 
			this.txbDescription.Location = new System.Drawing.Point(90, 66);
			this.txbDescription.Name = "txbDescription";
			this.txbDescription.Size = new System.Drawing.Size(188, 20);
			this.txbDescription.TabIndex = 5;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(90, 94);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(92, 24);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.BtnApplyClick);
			// 
			// btnColour
			// 
			this.btnColour.Location = new System.Drawing.Point(186, 94);
			this.btnColour.Name = "btnColour";
			this.btnColour.Size = new System.Drawing.Size(92, 24);
			this.btnColour.TabIndex = 7;
			this.btnColour.Text = "Colour...";
			this.btnColour.Click += new System.EventHandler(this.BtnColourClick);
			// 
			// lblFacts
			// 
			this.lblFacts.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 7.5F);
			this.lblFacts.Location = new System.Drawing.Point(12, 126);
			this.lblFacts.Name = "lblFacts";
			this.lblFacts.Size = new System.Drawing.Size(266, 112);
			this.lblFacts.TabIndex = 8;
			this.lblFacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// 
			// chkShowGradients
			// 
			this.chkShowGradients.Location = new System.Drawing.Point(12, 246);
			this.chkShowGradients.Name = "chkShowGradients";
			this.chkShowGradients.Size = new System.Drawing.Size(130, 20);
			this.chkShowGradients.TabIndex = 9;
			this.chkShowGradients.Text = "Show gradients";
			this.chkShowGradients.CheckedChanged += new System.EventHandler(this.ChkShowGradientsCheckedChanged);
			// 
			// chkShowTrackpoints
			// 
			this.chkShowTrackpoints.Location = new System.Drawing.Point(150, 246);
			this.chkShowTrackpoints.Name = "chkShowTrackpoints";
			this.chkShowTrackpoints.Size = new System.Drawing.Size(130, 20);
			this.chkShowTrackpoints.TabIndex = 10;
			this.chkShowTrackpoints.Text = "Show trackpoints";
			this.chkShowTrackpoints.CheckedChanged += new System.EventHandler(this.ChkShowTrackpointsCheckedChanged);
			// 
			// lblDeviation
			// 
			this.lblDeviation.Location = new System.Drawing.Point(12, 278);
			this.lblDeviation.Name = "lblDeviation";
			this.lblDeviation.Size = new System.Drawing.Size(130, 17);
			this.lblDeviation.TabIndex = 11;
			this.lblDeviation.Text = "Max. bend (degrees)";
			// 
			// nudDeviation
			// 
			this.nudDeviation.Location = new System.Drawing.Point(150, 275);
			this.nudDeviation.Name = "nudDeviation";
			this.nudDeviation.Size = new System.Drawing.Size(70, 20);
			this.nudDeviation.TabIndex = 12;
			this.nudDeviation.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudDeviation.Maximum = new decimal(new int[] {180, 0, 0, 0});
			this.nudDeviation.Value = new decimal(new int[] {20, 0, 0, 0});
			// 
			// lblDistance
			// 
			this.lblDistance.Location = new System.Drawing.Point(12, 304);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(130, 17);
			this.lblDistance.TabIndex = 13;
			this.lblDistance.Text = "Max. distance (m)";
			// 
			// nudDistance
			// 
			this.nudDistance.Location = new System.Drawing.Point(150, 301);
			this.nudDistance.Name = "nudDistance";
			this.nudDistance.Size = new System.Drawing.Size(70, 20);
			this.nudDistance.TabIndex = 14;
			this.nudDistance.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.nudDistance.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudDistance.Value = new decimal(new int[] {200, 0, 0, 0});
			// 
			// btnOptimize
			// 
			this.btnOptimize.Location = new System.Drawing.Point(12, 330);
			this.btnOptimize.Name = "btnOptimize";
			this.btnOptimize.Size = new System.Drawing.Size(128, 24);
			this.btnOptimize.TabIndex = 15;
			this.btnOptimize.Text = "Optimize";
			this.btnOptimize.Click += new System.EventHandler(this.BtnOptimizeClick);
			// 
			// btnSaveOptimized
			// 
			this.btnSaveOptimized.Location = new System.Drawing.Point(150, 330);
			this.btnSaveOptimized.Name = "btnSaveOptimized";
			this.btnSaveOptimized.Size = new System.Drawing.Size(128, 24);
			this.btnSaveOptimized.TabIndex = 16;
			this.btnSaveOptimized.Text = "Save optimized";
			this.btnSaveOptimized.Click += new System.EventHandler(this.BtnSaveOptimizedClick);
			// 
			// lblOptimized
			// 
			this.lblOptimized.Location = new System.Drawing.Point(12, 358);
			this.lblOptimized.Name = "lblOptimized";
			this.lblOptimized.Size = new System.Drawing.Size(266, 17);
			this.lblOptimized.TabIndex = 17;
			// 
			// btnElevation
			// 
			this.btnElevation.Location = new System.Drawing.Point(12, 380);
			this.btnElevation.Name = "btnElevation";
			this.btnElevation.Size = new System.Drawing.Size(128, 24);
			this.btnElevation.TabIndex = 18;
			this.btnElevation.Text = "Update elevation";
			this.btnElevation.Click += new System.EventHandler(this.BtnElevationClick);
			// 
			// btnProfile
			// 
			this.btnProfile.Location = new System.Drawing.Point(150, 380);
			this.btnProfile.Name = "btnProfile";
			this.btnProfile.Size = new System.Drawing.Size(128, 24);
			this.btnProfile.TabIndex = 19;
			this.btnProfile.Text = "Elevation chart";
			this.btnProfile.Click += new System.EventHandler(this.BtnProfileClick);
			// 
			// btnDraw
			// 
			this.btnDraw.Location = new System.Drawing.Point(12, 410);
			this.btnDraw.Name = "btnDraw";
			this.btnDraw.Size = new System.Drawing.Size(128, 24);
			this.btnDraw.TabIndex = 20;
			this.btnDraw.Text = "Draw a new track";
			this.btnDraw.Click += new System.EventHandler(this.BtnDrawClick);
			// 
			// btnStopDraw
			// 
			this.btnStopDraw.Location = new System.Drawing.Point(150, 410);
			this.btnStopDraw.Name = "btnStopDraw";
			this.btnStopDraw.Size = new System.Drawing.Size(128, 24);
			this.btnStopDraw.TabIndex = 21;
			this.btnStopDraw.Text = "Stop drawing";
			this.btnStopDraw.Click += new System.EventHandler(this.BtnStopDrawClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(200, 444);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(78, 24);
			this.btnClose.TabIndex = 22;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// TrackEdit
			// 
			this.ClientSize = new System.Drawing.Size(290, 476);
			this.Controls.Add(this.lblTrack);
			this.Controls.Add(this.cmbTracks);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txbDescription);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnColour);
			this.Controls.Add(this.lblFacts);
			this.Controls.Add(this.chkShowGradients);
			this.Controls.Add(this.chkShowTrackpoints);
			this.Controls.Add(this.lblDeviation);
			this.Controls.Add(this.nudDeviation);
			this.Controls.Add(this.lblDistance);
			this.Controls.Add(this.nudDistance);
			this.Controls.Add(this.btnOptimize);
			this.Controls.Add(this.btnSaveOptimized);
			this.Controls.Add(this.lblOptimized);
			this.Controls.Add(this.btnElevation);
			this.Controls.Add(this.btnProfile);
			this.Controls.Add(this.btnDraw);
			this.Controls.Add(this.btnStopDraw);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TrackEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Track properties";
			((System.ComponentModel.ISupportInitialize)(this.nudDeviation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDistance)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
