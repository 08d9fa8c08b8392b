namespace velmelix
{
	partial class weather
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblPosition = new System.Windows.Forms.Label();
			this.lvwStations = new System.Windows.Forms.ListView();
			this.lblObservation = new System.Windows.Forms.Label();
			this.btnShowOnMap = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblPosition
			// 
			this.lblPosition.Location = new System.Drawing.Point(8, 8);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(500, 16);
			this.lblPosition.TabIndex = 0;
			// 
			// lvwStations
			// 
			this.lvwStations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvwStations.Columns.AddRange(ObservationColumns("ICAO", 48));
			this.lvwStations.FullRowSelect = true;
			this.lvwStations.HideSelection = false;
			this.lvwStations.Location = new System.Drawing.Point(8, 28);
			this.lvwStations.MultiSelect = false;
			this.lvwStations.Name = "lvwStations";
			this.lvwStations.Size = new System.Drawing.Size(724, 220);
			this.lvwStations.TabIndex = 1;
			this.lvwStations.View = System.Windows.Forms.View.Details;
			this.lvwStations.SelectedIndexChanged += new System.EventHandler(this.LvwStationsSelectedIndexChanged);
			this.lvwStations.DoubleClick += new System.EventHandler(this.BtnShowOnMapClick);
			// 
			// lblObservation
			// 
			this.lblObservation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblObservation.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.lblObservation.Location = new System.Drawing.Point(8, 256);
			this.lblObservation.Name = "lblObservation";
			this.lblObservation.Size = new System.Drawing.Size(540, 20);
			this.lblObservation.TabIndex = 2;
			// 
			// btnShowOnMap
			// 
			this.btnShowOnMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowOnMap.Location = new System.Drawing.Point(556, 254);
			this.btnShowOnMap.Name = "btnShowOnMap";
			this.btnShowOnMap.Size = new System.Drawing.Size(92, 24);
			this.btnShowOnMap.TabIndex = 3;
			this.btnShowOnMap.Text = "Show on map";
			this.btnShowOnMap.Click += new System.EventHandler(this.BtnShowOnMapClick);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(656, 254);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// weather
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(740, 286);
			this.Controls.Add(this.lblPosition);
			this.Controls.Add(this.lvwStations);
			this.Controls.Add(this.lblObservation);
			this.Controls.Add(this.btnShowOnMap);
			this.Controls.Add(this.btnClose);
			this.MinimumSize = new System.Drawing.Size(420, 200);
			this.Name = "weather";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weather";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.ListView lvwStations;
		private System.Windows.Forms.Label lblObservation;
		private QuaneLio.FendaBex btnShowOnMap;
		private QuaneLio.FendaBex btnClose;
	}
}
