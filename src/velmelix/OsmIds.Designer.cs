namespace velmelix
{
	partial class OsmIds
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
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.txbId = new System.Windows.Forms.TextBox();
			this.btnFind = new QuaneLio.FendaBex();
			this.lvwFound = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colId = new System.Windows.Forms.ColumnHeader();
			this.txbTags = new System.Windows.Forms.TextBox();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(8, 8);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(80, 21);
			this.cmbType.TabIndex = 0;
			// 
			// txbId
			// 
			this.txbId.Location = new System.Drawing.Point(94, 8);
			this.txbId.Name = "txbId";
			this.txbId.Size = new System.Drawing.Size(84, 20);
			this.txbId.TabIndex = 1;
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(184, 6);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(66, 24);
			this.btnFind.TabIndex = 2;
			this.btnFind.Text = "Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// lvwFound
			// 
			this.lvwFound.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colId });
			this.lvwFound.FullRowSelect = true;
			this.lvwFound.HideSelection = false;
			this.lvwFound.Location = new System.Drawing.Point(8, 36);
			this.lvwFound.MultiSelect = false;
			this.lvwFound.Name = "lvwFound";
			this.lvwFound.Size = new System.Drawing.Size(242, 120);
			this.lvwFound.TabIndex = 3;
			this.lvwFound.View = System.Windows.Forms.View.Details;
			this.lvwFound.SelectedIndexChanged += new System.EventHandler(this.lvwFound_SelectedIndexChanged);
			this.colName.Text = "Name";
			this.colName.Width = 130;
			this.colId.Text = "Object";
			this.colId.Width = 90;
			// 
			// txbTags
			// 
			this.txbTags.Location = new System.Drawing.Point(8, 162);
			this.txbTags.Multiline = true;
			this.txbTags.Name = "txbTags";
			this.txbTags.ReadOnly = true;
			this.txbTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbTags.Size = new System.Drawing.Size(242, 90);
			this.txbTags.TabIndex = 4;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(184, 260);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// OsmIds
			// 
			this.AcceptButton = this.btnFind;
			this.ClientSize = new System.Drawing.Size(258, 292);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.txbId);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.lvwFound);
			this.Controls.Add(this.txbTags);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "OsmIds";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "OSM object by id";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.TextBox txbId;
		private QuaneLio.FendaBex btnFind;
		private System.Windows.Forms.ListView lvwFound;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colId;
		private System.Windows.Forms.TextBox txbTags;
		private QuaneLio.FendaBex btnClose;
	}
}
