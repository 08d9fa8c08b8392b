namespace velmelix
{
	partial class about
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
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lnkWebsite = new System.Windows.Forms.LinkLabel();
			this.lblCredits = new System.Windows.Forms.Label();
			this.btnOk = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(296, 28);
			this.lblProduct.TabIndex = 0;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(296, 16);
			this.lblVersion.TabIndex = 1;
			// 
			// lnkWebsite
			// 
			this.lnkWebsite.Location = new System.Drawing.Point(12, 64);
			this.lnkWebsite.Name = "lnkWebsite";
			this.lnkWebsite.Size = new System.Drawing.Size(296, 16);
			this.lnkWebsite.TabIndex = 2;
			this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkWebsiteLinkClicked);
			// 
			// lblCredits
			// 
			this.lblCredits.Location = new System.Drawing.Point(12, 92);
			this.lblCredits.Name = "lblCredits";
			this.lblCredits.Size = new System.Drawing.Size(296, 124);
			this.lblCredits.TabIndex = 3;
			this.lblCredits.Text = "Maps through GMap.NET; map data © OpenStreetMap contributors and the other map sources named on the map.\n"
				+ "Routing, geocoding, elevation and weather from MapQuest, Google, Bing, openrouteservice and GeoNames.\n"
				+ "Uses System.Data.SQLite, Newtonsoft.Json and QRCoder.";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(232, 224);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// about
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(320, 256);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lnkWebsite);
			this.Controls.Add(this.lblCredits);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "about";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.LinkLabel lnkWebsite;
		private System.Windows.Forms.Label lblCredits;
		private QuaneLio.FendaBex btnOk;
	}
}
