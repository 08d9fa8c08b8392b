namespace velmelix
{
	partial class saveAsFavourites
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
			this.lblItems = new System.Windows.Forms.Label();
			this.clbItems = new System.Windows.Forms.CheckedListBox();
			this.btnAll = new QuaneLio.FendaBex();
			this.btnNone = new QuaneLio.FendaBex();
			this.lblCategory = new System.Windows.Forms.Label();
			this.cmbCategory = new System.Windows.Forms.ComboBox();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnSave = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblItems
			// 
			this.lblItems.AutoSize = true;
			this.lblItems.Location = new System.Drawing.Point(8, 8);
			this.lblItems.Name = "lblItems";
			// 
			// clbItems
			// 
			this.clbItems.CheckOnClick = true;
			this.clbItems.IntegralHeight = false;
			this.clbItems.Location = new System.Drawing.Point(8, 26);
			this.clbItems.Name = "clbItems";
			this.clbItems.Size = new System.Drawing.Size(300, 220);
			this.clbItems.TabIndex = 0;
			// 
			// btnAll
			// 
			this.btnAll.Location = new System.Drawing.Point(8, 252);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(60, 24);
			this.btnAll.TabIndex = 1;
			this.btnAll.Text = "All";
			this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnNone
			// 
			this.btnNone.Location = new System.Drawing.Point(72, 252);
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(60, 24);
			this.btnNone.TabIndex = 2;
			this.btnNone.Text = "None";
			this.btnNone.Click += new System.EventHandler(this.BtnNoneClick);
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.Location = new System.Drawing.Point(8, 287);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Text = "In category";
			// 
			// cmbCategory
			// 
			this.cmbCategory.Location = new System.Drawing.Point(90, 284);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(218, 21);
			this.cmbCategory.TabIndex = 3;
			// 
			// lblResult
			// 
			this.lblResult.AutoSize = true;
			this.lblResult.Location = new System.Drawing.Point(8, 312);
			this.lblResult.Name = "lblResult";
			this.lblResult.Text = "";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(152, 332);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(76, 24);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(232, 332);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// saveAsFavourites
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(316, 362);
			this.Controls.Add(this.lblItems);
			this.Controls.Add(this.clbItems);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.cmbCategory);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblItems;
		private System.Windows.Forms.CheckedListBox clbItems;
		private QuaneLio.FendaBex btnAll;
		private QuaneLio.FendaBex btnNone;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox cmbCategory;
		private System.Windows.Forms.Label lblResult;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnClose;
	}
}
