namespace velmelix
{
	partial class editWeatherList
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
			this.lblInfo = new System.Windows.Forms.Label();
			this.clbFavourites = new System.Windows.Forms.CheckedListBox();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(244, 16);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Favourites in the weather report";
			// 
			// clbFavourites
			// 
			this.clbFavourites.CheckOnClick = true;
			this.clbFavourites.Location = new System.Drawing.Point(8, 28);
			this.clbFavourites.Name = "clbFavourites";
			this.clbFavourites.Size = new System.Drawing.Size(244, 244);
			this.clbFavourites.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(92, 280);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(176, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// editWeatherList
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 312);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.clbFavourites);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "editWeatherList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weather report locations";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.CheckedListBox clbFavourites;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
