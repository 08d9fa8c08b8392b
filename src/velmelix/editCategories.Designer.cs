namespace velmelix
{
	partial class editCategories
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
			this.lstCategories = new System.Windows.Forms.ListBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.pnlColor = new System.Windows.Forms.Panel();
			this.lblIcon = new System.Windows.Forms.Label();
			this.txbIcon = new System.Windows.Forms.TextBox();
			this.btnIcon = new QuaneLio.FendaBex();
			this.chkShow = new System.Windows.Forms.CheckBox();
			this.btnNew = new QuaneLio.FendaBex();
			this.btnSave = new QuaneLio.FendaBex();
			this.btnDelete = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lstCategories
			// 
			this.lstCategories.IntegralHeight = false;
			this.lstCategories.Location = new System.Drawing.Point(8, 8);
			this.lstCategories.Name = "lstCategories";
			this.lstCategories.Size = new System.Drawing.Size(180, 224);
			this.lstCategories.TabIndex = 0;
			this.lstCategories.SelectedIndexChanged += new System.EventHandler(this.LstCategoriesSelectedIndexChanged);
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(200, 10);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Name";
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(200, 26);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(200, 20);
			this.txbName.TabIndex = 1;
			// 
			// lblColor
			// 
			this.lblColor.AutoSize = true;
			this.lblColor.Location = new System.Drawing.Point(200, 56);
			this.lblColor.Name = "lblColor";
			this.lblColor.Text = "Colour (click to change)";
			// 
			// pnlColor
			// 
			this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlColor.Location = new System.Drawing.Point(200, 72);
			this.pnlColor.Name = "pnlColor";
			this.pnlColor.Size = new System.Drawing.Size(60, 20);
			this.pnlColor.Click += new System.EventHandler(this.PnlColorClick);
			// 
			// lblIcon
			// 
			this.lblIcon.AutoSize = true;
			this.lblIcon.Location = new System.Drawing.Point(200, 102);
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Text = "Icon file (else a dot in the colour)";
			// 
			// txbIcon
			// 
			this.txbIcon.Location = new System.Drawing.Point(200, 118);
			this.txbIcon.Name = "txbIcon";
			this.txbIcon.Size = new System.Drawing.Size(166, 20);
			this.txbIcon.TabIndex = 2;
			// 
			// btnIcon
			// 
			this.btnIcon.Location = new System.Drawing.Point(370, 117);
			this.btnIcon.Name = "btnIcon";
			this.btnIcon.Size = new System.Drawing.Size(30, 22);
			this.btnIcon.TabIndex = 3;
			this.btnIcon.Text = "...";
			this.btnIcon.Click += new System.EventHandler(this.BtnIconClick);
			// 
			// chkShow
			// 
			this.chkShow.AutoSize = true;
			this.chkShow.Location = new System.Drawing.Point(200, 150);
			this.chkShow.Name = "chkShow";
			this.chkShow.TabIndex = 4;
			this.chkShow.Text = "Show on the map";
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(200, 180);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(64, 24);
			this.btnNew.TabIndex = 5;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.BtnNewClick);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(268, 180);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(64, 24);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(336, 180);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(64, 24);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(336, 208);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(64, 24);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// editCategories
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(410, 240);
			this.Controls.Add(this.lstCategories);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pnlColor);
			this.Controls.Add(this.lblIcon);
			this.Controls.Add(this.txbIcon);
			this.Controls.Add(this.btnIcon);
			this.Controls.Add(this.chkShow);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "editCategories";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Categories of favourites";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox lstCategories;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.Label lblIcon;
		private System.Windows.Forms.TextBox txbIcon;
		private QuaneLio.FendaBex btnIcon;
		private System.Windows.Forms.CheckBox chkShow;
		private QuaneLio.FendaBex btnNew;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnDelete;
		private QuaneLio.FendaBex btnClose;
	}
}
