namespace velmelix
{
	partial class selectBookmark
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
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lstBookmarks
			// 
			this.lstBookmarks.Location = new System.Drawing.Point(4, 4);
			this.lstBookmarks.Name = "lstBookmarks";
			this.lstBookmarks.Size = new System.Drawing.Size(200, 212);
			this.lstBookmarks.TabIndex = 0;
			this.lstBookmarks.Click += new System.EventHandler(this.LstBookmarksClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(128, 222);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// selectBookmark
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(208, 252);
			this.Controls.Add(this.lstBookmarks);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "selectBookmark";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Bookmarks";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListBox lstBookmarks;
		private QuaneLio.FendaBex btnClose;
	}
}
