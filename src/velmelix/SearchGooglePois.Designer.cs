namespace velmelix
{
	partial class SearchGooglePois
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
			this.txbSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new QuaneLio.FendaBex();
			this.lvwPois = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colAddress = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// txbSearch
			// 
			this.txbSearch.Location = new System.Drawing.Point(8, 8);
			this.txbSearch.Name = "txbSearch";
			this.txbSearch.Size = new System.Drawing.Size(250, 20);
			this.txbSearch.TabIndex = 0;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(264, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(66, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lvwPois
			// 
			this.lvwPois.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colAddress });
			this.lvwPois.FullRowSelect = true;
			this.lvwPois.HideSelection = false;
			this.lvwPois.Location = new System.Drawing.Point(8, 36);
			this.lvwPois.MultiSelect = false;
			this.lvwPois.Name = "lvwPois";
			this.lvwPois.Size = new System.Drawing.Size(322, 220);
			this.lvwPois.TabIndex = 2;
			this.lvwPois.View = System.Windows.Forms.View.Details;
			this.lvwPois.SelectedIndexChanged += new System.EventHandler(this.lvwPois_SelectedIndexChanged);
			this.colName.Text = "Place";
			this.colName.Width = 140;
			this.colAddress.Text = "Address";
			this.colAddress.Width = 170;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(264, 264);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// SearchGooglePois
			// 
			this.AcceptButton = this.btnSearch;
			this.ClientSize = new System.Drawing.Size(338, 296);
			this.Controls.Add(this.txbSearch);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lvwPois);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "searchPlaces";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Places of interest";
			this.Load += new System.EventHandler(this.SearchGooglePois_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txbSearch;
		private QuaneLio.FendaBex btnSearch;
		private System.Windows.Forms.ListView lvwPois;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colAddress;
		private QuaneLio.FendaBex btnClose;
	}
}
