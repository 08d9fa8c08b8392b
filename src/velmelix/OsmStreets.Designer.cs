namespace velmelix
{
	partial class OsmStreets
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
			this.txbStreet = new System.Windows.Forms.TextBox();
			this.btnSearch = new QuaneLio.FendaBex();
			this.lvwStreets = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colLength = new System.Windows.Forms.ColumnHeader();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// txbStreet
			// 
			this.txbStreet.Location = new System.Drawing.Point(8, 8);
			this.txbStreet.Name = "txbStreet";
			this.txbStreet.Size = new System.Drawing.Size(170, 20);
			this.txbStreet.TabIndex = 0;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(184, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(66, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lvwStreets
			// 
			this.lvwStreets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwStreets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colLength });
			this.lvwStreets.FullRowSelect = true;
			this.lvwStreets.HideSelection = false;
			this.lvwStreets.Location = new System.Drawing.Point(8, 36);
			this.lvwStreets.MultiSelect = false;
			this.lvwStreets.Name = "lvwStreets";
			this.lvwStreets.Size = new System.Drawing.Size(242, 280);
			this.lvwStreets.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvwStreets.TabIndex = 2;
			this.lvwStreets.View = System.Windows.Forms.View.Details;
			this.lvwStreets.SelectedIndexChanged += new System.EventHandler(this.lvwStreets_SelectedIndexChanged);
			this.colName.Text = "Street";
			this.colName.Width = 150;
			this.colLength.Text = "Length";
			this.colLength.Width = 70;
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCount.Location = new System.Drawing.Point(8, 328);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(160, 16);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(184, 324);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// OsmStreets
			// 
			this.AcceptButton = this.btnSearch;
			this.ClientSize = new System.Drawing.Size(258, 356);
			this.Controls.Add(this.txbStreet);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lvwStreets);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "OsmStreets";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Search streets";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txbStreet;
		private QuaneLio.FendaBex btnSearch;
		private System.Windows.Forms.ListView lvwStreets;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colLength;
		private System.Windows.Forms.Label lblCount;
		private QuaneLio.FendaBex btnClose;
	}
}
