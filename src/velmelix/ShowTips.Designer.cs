namespace velmelix
{
	partial class ShowTips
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
			this.chkCategory = new System.Windows.Forms.CheckBox();
			this.chkAddress = new System.Windows.Forms.CheckBox();
			this.chkDescription = new System.Windows.Forms.CheckBox();
			this.chkLink = new System.Windows.Forms.CheckBox();
			this.chkElevation = new System.Windows.Forms.CheckBox();
			this.chkLocation = new System.Windows.Forms.CheckBox();
			this.chkAlways = new System.Windows.Forms.CheckBox();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// chkCategory
			// 
			this.chkCategory.AutoSize = true;
			this.chkCategory.Location = new System.Drawing.Point(12, 10);
			this.chkCategory.Name = "chkCategory";
			this.chkCategory.TabIndex = 0;
			this.chkCategory.Text = "Category";
			// 
			// chkAddress
			// 
			this.chkAddress.AutoSize = true;
			this.chkAddress.Location = new System.Drawing.Point(12, 34);
			this.chkAddress.Name = "chkAddress";
			this.chkAddress.TabIndex = 1;
			this.chkAddress.Text = "Address";
			// 
			// chkDescription
			// 
			this.chkDescription.AutoSize = true;
			this.chkDescription.Location = new System.Drawing.Point(12, 58);
			this.chkDescription.Name = "chkDescription";
			this.chkDescription.TabIndex = 2;
			this.chkDescription.Text = "Description";
			// 
			// chkLink
			// 
			this.chkLink.AutoSize = true;
			this.chkLink.Location = new System.Drawing.Point(12, 82);
			this.chkLink.Name = "chkLink";
			this.chkLink.TabIndex = 3;
			this.chkLink.Text = "Web link";
			// 
			// chkElevation
			// 
			this.chkElevation.AutoSize = true;
			this.chkElevation.Location = new System.Drawing.Point(12, 106);
			this.chkElevation.Name = "chkElevation";
			this.chkElevation.TabIndex = 4;
			this.chkElevation.Text = "Elevation";
			// 
			// chkLocation
			// 
			this.chkLocation.AutoSize = true;
			this.chkLocation.Location = new System.Drawing.Point(12, 130);
			this.chkLocation.Name = "chkLocation";
			this.chkLocation.TabIndex = 5;
			this.chkLocation.Text = "Latitude / longitude";
			// 
			// chkAlways
			// 
			this.chkAlways.AutoSize = true;
			this.chkAlways.Location = new System.Drawing.Point(12, 164);
			this.chkAlways.Name = "chkAlways";
			this.chkAlways.TabIndex = 6;
			this.chkAlways.Text = "Always show the tooltips (T)";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(76, 204);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(156, 204);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// ShowTips
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 236);
			this.Controls.Add(this.chkCategory);
			this.Controls.Add(this.chkAddress);
			this.Controls.Add(this.chkDescription);
			this.Controls.Add(this.chkLink);
			this.Controls.Add(this.chkElevation);
			this.Controls.Add(this.chkLocation);
			this.Controls.Add(this.chkAlways);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowTips";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Favourite tooltips show";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox chkCategory;
		private System.Windows.Forms.CheckBox chkAddress;
		private System.Windows.Forms.CheckBox chkDescription;
		private System.Windows.Forms.CheckBox chkLink;
		private System.Windows.Forms.CheckBox chkElevation;
		private System.Windows.Forms.CheckBox chkLocation;
		private System.Windows.Forms.CheckBox chkAlways;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
