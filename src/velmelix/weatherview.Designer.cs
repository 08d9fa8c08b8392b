namespace velmelix
{
	partial class weatherview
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
			this.lvwReport = new System.Windows.Forms.ListView();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lvwReport
			// 
			this.lvwReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvwReport.Columns.AddRange(weather.ObservationColumns("Location", 120));
			this.lvwReport.FullRowSelect = true;
			this.lvwReport.Location = new System.Drawing.Point(8, 8);
			this.lvwReport.Name = "lvwReport";
			this.lvwReport.Size = new System.Drawing.Size(796, 240);
			this.lvwReport.TabIndex = 0;
			this.lvwReport.View = System.Windows.Forms.View.Details;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(728, 256);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// weatherview
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(812, 288);
			this.Controls.Add(this.lvwReport);
			this.Controls.Add(this.btnClose);
			this.MinimumSize = new System.Drawing.Size(420, 200);
			this.Name = "weatherview";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weather report";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView lvwReport;
		private QuaneLio.FendaBex btnClose;
	}
}
