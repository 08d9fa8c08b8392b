namespace velmelix
{
	partial class waypointsHRListEdit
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

		private QuaneLio.FendaBex CreateButton(string name, string text, int x, System.EventHandler click)
		{
			QuaneLio.FendaBex button = new QuaneLio.FendaBex();
			button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | (x > 300 ? System.Windows.Forms.AnchorStyles.Right : System.Windows.Forms.AnchorStyles.Left);
			button.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			button.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
			button.BorderWidth = 2;
			button.CornerRadius = 5;
			button.ForeColor = System.Drawing.Color.White;
			button.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			button.MouseOverForeColor = System.Drawing.Color.White;
			button.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			button.Location = new System.Drawing.Point(x, 276);
			button.Name = name;
			button.Size = new System.Drawing.Size(80, 23);
			button.Text = text;
			button.UseVisualStyleBackColor = false;
			button.Click += click;
			return button;
		}

		private System.Windows.Forms.DataGridViewTextBoxColumn CreateColumn(string name, string header, int width, bool readOnly)
		{
			System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.Name = name;
			column.ReadOnly = readOnly;
			column.Width = width;
			column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			return column;
		}

		private void InitializeComponent()
		{
			this.dgvWaypoints = new System.Windows.Forms.DataGridView();
			this.btnOk = CreateButton("btnOk", "OK", 442, new System.EventHandler(this.BtnOkClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 528, new System.EventHandler(this.BtnCancelClick));
			((System.ComponentModel.ISupportInitialize)(this.dgvWaypoints)).BeginInit();
			this.SuspendLayout();
			this.dgvWaypoints.AllowUserToAddRows = false;
			this.dgvWaypoints.AllowUserToDeleteRows = false;
			this.dgvWaypoints.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgvWaypoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvWaypoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				CreateColumn("colNr", "Nr", 35, true),
				CreateColumn("colName", "Name", 150, false),
				CreateColumn("colAddress", "Address", 150, false),
				CreateColumn("colDescription", "Description", 150, false),
				CreateColumn("colPosition", "Position", 120, true)});
			this.dgvWaypoints.Location = new System.Drawing.Point(12, 12);
			this.dgvWaypoints.MultiSelect = false;
			this.dgvWaypoints.Name = "dgvWaypoints";
			this.dgvWaypoints.RowHeadersVisible = false;
			this.dgvWaypoints.Size = new System.Drawing.Size(596, 254);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(620, 309);
			this.Controls.Add(this.dgvWaypoints);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "waypointsHRListEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hybrid route waypoints";
			((System.ComponentModel.ISupportInitialize)(this.dgvWaypoints)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgvWaypoints;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
