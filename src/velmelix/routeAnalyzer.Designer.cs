namespace velmelix
{
	partial class routeAnalyzer
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lvwRoutes = new System.Windows.Forms.ListView();
			this.btnElevation = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvwRoutes
			// 
			this.lvwRoutes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvwRoutes.Columns.Add("Route", 150);
			this.lvwRoutes.Columns.Add("Provider", 65);
			this.lvwRoutes.Columns.Add("Length", 75);
			this.lvwRoutes.Columns.Add("Travel time", 75);
			this.lvwRoutes.Columns.Add("Av. speed", 75);
			this.lvwRoutes.Columns.Add("Straight line", 80);
			this.lvwRoutes.Columns.Add("Detour", 55);
			this.lvwRoutes.Columns.Add("Climb / descent", 110);
			this.lvwRoutes.Columns.Add("Best", 100);
			this.lvwRoutes.FullRowSelect = true;
			this.lvwRoutes.Location = new System.Drawing.Point(12, 12);
			this.lvwRoutes.Name = "lvwRoutes";
			this.lvwRoutes.Size = new System.Drawing.Size(800, 150);
			this.lvwRoutes.TabIndex = 0;
			this.lvwRoutes.View = System.Windows.Forms.View.Details;
			// 
			// btnElevation
			// 
			this.btnElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnElevation.Location = new System.Drawing.Point(12, 172);
			this.btnElevation.Name = "btnElevation";
			this.btnElevation.Size = new System.Drawing.Size(140, 25);
			this.btnElevation.TabIndex = 1;
			this.btnElevation.Text = "Get climb and descent";
			this.btnElevation.Click += new System.EventHandler(this.BtnElevationClick);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(737, 172);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// routeAnalyzer
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(824, 209);
			this.Controls.Add(this.lvwRoutes);
			this.Controls.Add(this.btnElevation);
			this.Controls.Add(this.btnClose);
			this.MinimizeBox = false;
			this.Name = "routeAnalyzer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Analyze routes";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView lvwRoutes;
		private System.Windows.Forms.Button btnElevation;
		private System.Windows.Forms.Button btnClose;
	}
}
