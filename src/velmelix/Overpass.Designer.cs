namespace velmelix
{
	partial class Overpass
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
			this.cmbKey = new System.Windows.Forms.ComboBox();
			this.txbValue = new System.Windows.Forms.TextBox();
			this.btnSearch = new QuaneLio.FendaBex();
			this.lvwFeatures = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colKind = new System.Windows.Forms.ColumnHeader();
			this.txbTags = new System.Windows.Forms.TextBox();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// cmbKey
			// 
			this.cmbKey.Location = new System.Drawing.Point(8, 8);
			this.cmbKey.Name = "cmbKey";
			this.cmbKey.Size = new System.Drawing.Size(96, 21);
			this.cmbKey.TabIndex = 0;
			// 
			// txbValue
			// 
			this.txbValue.Location = new System.Drawing.Point(110, 8);
			this.txbValue.Name = "txbValue";
			this.txbValue.Size = new System.Drawing.Size(110, 20);
			this.txbValue.TabIndex = 1;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(226, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(66, 24);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lvwFeatures
			// 
			this.lvwFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwFeatures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colKind });
			this.lvwFeatures.FullRowSelect = true;
			this.lvwFeatures.HideSelection = false;
			this.lvwFeatures.Location = new System.Drawing.Point(8, 36);
			this.lvwFeatures.MultiSelect = false;
			this.lvwFeatures.Name = "lvwFeatures";
			this.lvwFeatures.Size = new System.Drawing.Size(284, 250);
			this.lvwFeatures.TabIndex = 3;
			this.lvwFeatures.View = System.Windows.Forms.View.Details;
			this.lvwFeatures.SelectedIndexChanged += new System.EventHandler(this.lvwFeatures_SelectedIndexChanged);
			this.colName.Text = "Name";
			this.colName.Width = 170;
			this.colKind.Text = "Kind";
			this.colKind.Width = 90;
			// 
			// txbTags
			// 
			this.txbTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbTags.Location = new System.Drawing.Point(8, 292);
			this.txbTags.Multiline = true;
			this.txbTags.Name = "txbTags";
			this.txbTags.ReadOnly = true;
			this.txbTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbTags.Size = new System.Drawing.Size(284, 96);
			this.txbTags.TabIndex = 4;
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCount.Location = new System.Drawing.Point(8, 400);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(200, 16);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(226, 396);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// Overpass
			// 
			this.AcceptButton = this.btnSearch;
			this.ClientSize = new System.Drawing.Size(300, 428);
			this.Controls.Add(this.cmbKey);
			this.Controls.Add(this.txbValue);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lvwFeatures);
			this.Controls.Add(this.txbTags);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Overpass";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Explore OpenStreetMap features";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox cmbKey;
		private System.Windows.Forms.TextBox txbValue;
		private QuaneLio.FendaBex btnSearch;
		private System.Windows.Forms.ListView lvwFeatures;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colKind;
		private System.Windows.Forms.TextBox txbTags;
		private System.Windows.Forms.Label lblCount;
		private QuaneLio.FendaBex btnClose;
	}
}
