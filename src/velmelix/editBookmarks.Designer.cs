namespace velmelix
{
	partial class editBookmarks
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
			this.lstBookmarks = new System.Windows.Forms.ListBox();
			this.txbName = new System.Windows.Forms.TextBox();
			this.btnGoThere = new QuaneLio.FendaBex();
			this.btnRename = new QuaneLio.FendaBex();
			this.btnDelete = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lstBookmarks
			// 
			this.lstBookmarks.Location = new System.Drawing.Point(4, 4);
			this.lstBookmarks.Name = "lstBookmarks";
			this.lstBookmarks.Size = new System.Drawing.Size(200, 212);
			this.lstBookmarks.TabIndex = 0;
			this.lstBookmarks.SelectedIndexChanged += new System.EventHandler(this.LstBookmarksSelectedIndexChanged);
			this.lstBookmarks.DoubleClick += new System.EventHandler(this.BtnGoThereClick);
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(4, 222);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(200, 20);
			this.txbName.TabIndex = 1;
			// 
			// btnGoThere
			// 
			this.btnGoThere.Location = new System.Drawing.Point(212, 4);
			this.btnGoThere.Name = "btnGoThere";
			this.btnGoThere.Size = new System.Drawing.Size(76, 24);
			this.btnGoThere.TabIndex = 2;
			this.btnGoThere.Text = "Go there";
			this.btnGoThere.Click += new System.EventHandler(this.BtnGoThereClick);
			// 
			// btnRename
			// 
			this.btnRename.Location = new System.Drawing.Point(212, 220);
			this.btnRename.Name = "btnRename";
			this.btnRename.Size = new System.Drawing.Size(76, 24);
			this.btnRename.TabIndex = 3;
			this.btnRename.Text = "Rename";
			this.btnRename.Click += new System.EventHandler(this.BtnRenameClick);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(212, 34);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(76, 24);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(212, 250);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// editBookmarks
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(294, 280);
			this.Controls.Add(this.lstBookmarks);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.btnGoThere);
			this.Controls.Add(this.btnRename);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "editBookmarks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Edit bookmarks";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox lstBookmarks;
		private System.Windows.Forms.TextBox txbName;
		private QuaneLio.FendaBex btnGoThere;
		private QuaneLio.FendaBex btnRename;
		private QuaneLio.FendaBex btnDelete;
		private QuaneLio.FendaBex btnClose;
	}
}
