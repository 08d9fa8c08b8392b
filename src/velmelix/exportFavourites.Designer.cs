namespace velmelix
{
	partial class exportFavourites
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
			this.rbnGpx = new System.Windows.Forms.RadioButton();
			this.rbnKml = new System.Windows.Forms.RadioButton();
			this.lblCategories = new System.Windows.Forms.Label();
			this.clbCategories = new System.Windows.Forms.CheckedListBox();
			this.btnAll = new QuaneLio.FendaBex();
			this.btnNone = new QuaneLio.FendaBex();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new QuaneLio.FendaBex();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnExport = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// rbnGpx
			// 
			this.rbnGpx.AutoSize = true;
			this.rbnGpx.Location = new System.Drawing.Point(8, 8);
			this.rbnGpx.Name = "rbnGpx";
			this.rbnGpx.TabIndex = 0;
			this.rbnGpx.Text = "GPX file (can be imported again)";
			this.rbnGpx.CheckedChanged += new System.EventHandler(this.RbnFormatCheckedChanged);
			// 
			// rbnKml
			// 
			this.rbnKml.AutoSize = true;
			this.rbnKml.Location = new System.Drawing.Point(8, 30);
			this.rbnKml.Name = "rbnKml";
			this.rbnKml.TabIndex = 1;
			this.rbnKml.Text = "KML file (Google Earth)";
			this.rbnKml.CheckedChanged += new System.EventHandler(this.RbnFormatCheckedChanged);
			// 
			// lblCategories
			// 
			this.lblCategories.AutoSize = true;
			this.lblCategories.Location = new System.Drawing.Point(8, 58);
			this.lblCategories.Name = "lblCategories";
			this.lblCategories.Text = "Categories to export";
			// 
			// clbCategories
			// 
			this.clbCategories.CheckOnClick = true;
			this.clbCategories.IntegralHeight = false;
			this.clbCategories.Location = new System.Drawing.Point(8, 76);
			this.clbCategories.Name = "clbCategories";
			this.clbCategories.Size = new System.Drawing.Size(300, 160);
			this.clbCategories.TabIndex = 2;
			// 
			// btnAll
			// 
			this.btnAll.Location = new System.Drawing.Point(8, 242);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(60, 24);
			this.btnAll.TabIndex = 3;
			this.btnAll.Text = "All";
			this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnNone
			// 
			this.btnNone.Location = new System.Drawing.Point(72, 242);
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(60, 24);
			this.btnNone.TabIndex = 4;
			this.btnNone.Text = "None";
			this.btnNone.Click += new System.EventHandler(this.BtnNoneClick);
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(8, 276);
			this.lblFile.Name = "lblFile";
			this.lblFile.Text = "File";
			// 
			// txbFile
			// 
			this.txbFile.Location = new System.Drawing.Point(8, 292);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(264, 20);
			this.txbFile.TabIndex = 5;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(276, 291);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(32, 22);
			this.btnBrowse.TabIndex = 6;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.BtnBrowseClick);
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(8, 320);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(300, 14);
			this.lblResult.Text = "";
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(152, 340);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(76, 24);
			this.btnExport.TabIndex = 7;
			this.btnExport.Text = "Export";
			this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(232, 340);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// exportFavourites
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(316, 372);
			this.Controls.Add(this.rbnGpx);
			this.Controls.Add(this.rbnKml);
			this.Controls.Add(this.lblCategories);
			this.Controls.Add(this.clbCategories);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "exportFavourites";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export favourites";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton rbnGpx;
		private System.Windows.Forms.RadioButton rbnKml;
		private System.Windows.Forms.Label lblCategories;
		private System.Windows.Forms.CheckedListBox clbCategories;
		private QuaneLio.FendaBex btnAll;
		private QuaneLio.FendaBex btnNone;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txbFile;
		private QuaneLio.FendaBex btnBrowse;
		private System.Windows.Forms.Label lblResult;
		private QuaneLio.FendaBex btnExport;
		private QuaneLio.FendaBex btnClose;
	}
}
