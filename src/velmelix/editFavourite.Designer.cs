namespace velmelix
{
	partial class editFavourite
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
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txbAddress = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txbDescription = new System.Windows.Forms.TextBox();
			this.lblLink = new System.Windows.Forms.Label();
			this.txbLink = new System.Windows.Forms.TextBox();
			this.lblElevation = new System.Windows.Forms.Label();
			this.txbElevation = new System.Windows.Forms.TextBox();
			this.lblLatitude = new System.Windows.Forms.Label();
			this.txbLatitude = new System.Windows.Forms.TextBox();
			this.lblLongitude = new System.Windows.Forms.Label();
			this.txbLongitude = new System.Windows.Forms.TextBox();
			this.chkWeather = new System.Windows.Forms.CheckBox();
			this.lblCategories = new System.Windows.Forms.Label();
			this.clbCategories = new System.Windows.Forms.CheckedListBox();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 11);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Name";
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(90, 8);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(260, 20);
			this.txbName.TabIndex = 0;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(8, 37);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Text = "Address";
			// 
			// txbAddress
			// 
			this.txbAddress.Location = new System.Drawing.Point(90, 34);
			this.txbAddress.Name = "txbAddress";
			this.txbAddress.Size = new System.Drawing.Size(260, 20);
			this.txbAddress.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(8, 63);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Text = "Description";
			// 
			// txbDescription
			// 
			this.txbDescription.Multiline = true;
			this.txbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbDescription.Location = new System.Drawing.Point(90, 60);
			this.txbDescription.Name = "txbDescription";
			this.txbDescription.Size = new System.Drawing.Size(260, 56);
			this.txbDescription.TabIndex = 2;
			// 
			// lblLink
			// 
			this.lblLink.AutoSize = true;
			this.lblLink.Location = new System.Drawing.Point(8, 125);
			this.lblLink.Name = "lblLink";
			this.lblLink.Text = "Web link";
			// 
			// txbLink
			// 
			this.txbLink.Location = new System.Drawing.Point(90, 122);
			this.txbLink.Name = "txbLink";
			this.txbLink.Size = new System.Drawing.Size(260, 20);
			this.txbLink.TabIndex = 3;
			// 
			// lblElevation
			// 
			this.lblElevation.AutoSize = true;
			this.lblElevation.Location = new System.Drawing.Point(8, 151);
			this.lblElevation.Name = "lblElevation";
			this.lblElevation.Text = "Elevation (m)";
			// 
			// txbElevation
			// 
			this.txbElevation.Location = new System.Drawing.Point(90, 148);
			this.txbElevation.Name = "txbElevation";
			this.txbElevation.Size = new System.Drawing.Size(80, 20);
			this.txbElevation.TabIndex = 4;
			// 
			// lblLatitude
			// 
			this.lblLatitude.AutoSize = true;
			this.lblLatitude.Location = new System.Drawing.Point(8, 177);
			this.lblLatitude.Name = "lblLatitude";
			this.lblLatitude.Text = "Latitude";
			// 
			// txbLatitude
			// 
			this.txbLatitude.Location = new System.Drawing.Point(90, 174);
			this.txbLatitude.Name = "txbLatitude";
			this.txbLatitude.Size = new System.Drawing.Size(100, 20);
			this.txbLatitude.TabIndex = 5;
			// 
			// lblLongitude
			// 
			this.lblLongitude.AutoSize = true;
			this.lblLongitude.Location = new System.Drawing.Point(200, 177);
			this.lblLongitude.Name = "lblLongitude";
			this.lblLongitude.Text = "Longitude";
			// 
			// txbLongitude
			// 
			this.txbLongitude.Location = new System.Drawing.Point(260, 174);
			this.txbLongitude.Name = "txbLongitude";
			this.txbLongitude.Size = new System.Drawing.Size(90, 20);
			this.txbLongitude.TabIndex = 6;
			// 
			// chkWeather
			// 
			this.chkWeather.AutoSize = true;
			this.chkWeather.Location = new System.Drawing.Point(90, 202);
			this.chkWeather.Name = "chkWeather";
			this.chkWeather.TabIndex = 7;
			this.chkWeather.Text = "In the weather report";
			// 
			// lblCategories
			// 
			this.lblCategories.AutoSize = true;
			this.lblCategories.Location = new System.Drawing.Point(362, 11);
			this.lblCategories.Name = "lblCategories";
			this.lblCategories.Text = "Categories";
			// 
			// clbCategories
			// 
			this.clbCategories.CheckOnClick = true;
			this.clbCategories.IntegralHeight = false;
			this.clbCategories.Location = new System.Drawing.Point(362, 28);
			this.clbCategories.Name = "clbCategories";
			this.clbCategories.Size = new System.Drawing.Size(170, 168);
			this.clbCategories.TabIndex = 8;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(376, 232);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(456, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// editFavourite
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(540, 264);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.txbAddress);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txbDescription);
			this.Controls.Add(this.lblLink);
			this.Controls.Add(this.txbLink);
			this.Controls.Add(this.lblElevation);
			this.Controls.Add(this.txbElevation);
			this.Controls.Add(this.lblLatitude);
			this.Controls.Add(this.txbLatitude);
			this.Controls.Add(this.lblLongitude);
			this.Controls.Add(this.txbLongitude);
			this.Controls.Add(this.chkWeather);
			this.Controls.Add(this.lblCategories);
			this.Controls.Add(this.clbCategories);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "editFavourite";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Favourite";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txbAddress;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txbDescription;
		private System.Windows.Forms.Label lblLink;
		private System.Windows.Forms.TextBox txbLink;
		private System.Windows.Forms.Label lblElevation;
		private System.Windows.Forms.TextBox txbElevation;
		private System.Windows.Forms.Label lblLatitude;
		private System.Windows.Forms.TextBox txbLatitude;
		private System.Windows.Forms.Label lblLongitude;
		private System.Windows.Forms.TextBox txbLongitude;
		private System.Windows.Forms.CheckBox chkWeather;
		private System.Windows.Forms.Label lblCategories;
		private System.Windows.Forms.CheckedListBox clbCategories;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
