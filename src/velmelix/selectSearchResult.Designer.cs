namespace velmelix
{
	partial class selectSearchResult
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
			this.lvwResults = new System.Windows.Forms.ListView();
			this.colPlace = new System.Windows.Forms.ColumnHeader();
			this.colDistance = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lvwResults
			// 
			this.lvwResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colPlace, this.colDistance });
			this.lvwResults.FullRowSelect = true;
			this.lvwResults.HideSelection = false;
			this.lvwResults.Location = new System.Drawing.Point(8, 8);
			this.lvwResults.MultiSelect = false;
			this.lvwResults.Name = "lvwResults";
			this.lvwResults.Size = new System.Drawing.Size(300, 160);
			this.lvwResults.TabIndex = 0;
			this.lvwResults.View = System.Windows.Forms.View.Details;
			this.lvwResults.SelectedIndexChanged += new System.EventHandler(this.lvwResults_SelectedIndexChanged);
			this.colPlace.Text = "Place";
			this.colPlace.Width = 210;
			this.colDistance.Text = "Distance";
			this.colDistance.Width = 70;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(242, 176);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// selectSearchResult
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(316, 208);
			this.Controls.Add(this.lvwResults);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "selectSearchResult";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView lvwResults;
		private System.Windows.Forms.ColumnHeader colPlace;
		private System.Windows.Forms.ColumnHeader colDistance;
		private QuaneLio.FendaBex btnClose;
	}
}
