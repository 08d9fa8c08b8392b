namespace velmelix
{
	partial class ShowCategories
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
			this.clbCategories = new System.Windows.Forms.CheckedListBox();
			this.btnAll = new QuaneLio.FendaBex();
			this.btnNone = new QuaneLio.FendaBex();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Text = "Ticked categories show on the map";
			// 
			// clbCategories
			// 
			this.clbCategories.CheckOnClick = true;
			this.clbCategories.IntegralHeight = false;
			this.clbCategories.Location = new System.Drawing.Point(8, 26);
			this.clbCategories.Name = "clbCategories";
			this.clbCategories.Size = new System.Drawing.Size(244, 206);
			this.clbCategories.TabIndex = 0;
			// 
			// btnAll
			// 
			this.btnAll.Location = new System.Drawing.Point(8, 238);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(60, 24);
			this.btnAll.TabIndex = 1;
			this.btnAll.Text = "All";
			this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnNone
			// 
			this.btnNone.Location = new System.Drawing.Point(72, 238);
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(60, 24);
			this.btnNone.TabIndex = 2;
			this.btnNone.Text = "None";
			this.btnNone.Click += new System.EventHandler(this.BtnNoneClick);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(96, 270);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(176, 270);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// ShowCategories
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 300);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.clbCategories);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowCategories";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Show or hide favourites by category";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.CheckedListBox clbCategories;
		private QuaneLio.FendaBex btnAll;
		private QuaneLio.FendaBex btnNone;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
