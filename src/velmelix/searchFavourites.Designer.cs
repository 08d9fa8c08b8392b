namespace velmelix
{
	partial class searchFavourites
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
			this.lstResults = new System.Windows.Forms.ListBox();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// txbSearch
			// 
			this.txbSearch.Location = new System.Drawing.Point(8, 9);
			this.txbSearch.Name = "txbSearch";
			this.txbSearch.Size = new System.Drawing.Size(220, 20);
			this.txbSearch.TabIndex = 0;
			this.txbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxbSearchKeyDown);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(232, 7);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(76, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
			// 
			// lstResults
			// 
			this.lstResults.IntegralHeight = false;
			this.lstResults.Location = new System.Drawing.Point(8, 36);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(300, 216);
			this.lstResults.TabIndex = 2;
			this.lstResults.SelectedIndexChanged += new System.EventHandler(this.LstResultsSelectedIndexChanged);
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(8, 264);
			this.lblCount.Name = "lblCount";
			this.lblCount.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(232, 258);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// searchFavourites
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(316, 290);
			this.Controls.Add(this.txbSearch);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lstResults);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "searchFavourites";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search favourites";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txbSearch;
		private QuaneLio.FendaBex btnSearch;
		private System.Windows.Forms.ListBox lstResults;
		private System.Windows.Forms.Label lblCount;
		private QuaneLio.FendaBex btnClose;
	}
}
