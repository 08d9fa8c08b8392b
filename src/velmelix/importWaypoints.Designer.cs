namespace velmelix
{
	partial class importWaypoints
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

		private QuaneLio.FendaBex CreateButton(string name, string text, int x, int y, int width, System.EventHandler click)
		{
			QuaneLio.FendaBex button = new QuaneLio.FendaBex();
			button.Anchor = (y > 100 ? System.Windows.Forms.AnchorStyles.Bottom : System.Windows.Forms.AnchorStyles.Top) | System.Windows.Forms.AnchorStyles.Right;
			button.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			button.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
			button.BorderWidth = 2;
			button.CornerRadius = 5;
			button.ForeColor = System.Drawing.Color.White;
			button.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			button.MouseOverForeColor = System.Drawing.Color.White;
			button.Style = QuaneLio.FendaBex.Styles.RoundedCorners;
			button.Location = new System.Drawing.Point(x, y);
			button.Name = name;
			button.Size = new System.Drawing.Size(width, 23);
			button.Text = text;
			button.UseVisualStyleBackColor = false;
			button.Click += click;
			return button;
		}

		private System.Windows.Forms.DataGridViewTextBoxColumn CreateColumn(string name, string header, int width)
		{
			System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.Name = name;
			column.ReadOnly = true;
			column.Width = width;
			return column;
		}

		private void InitializeComponent()
		{
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = CreateButton("btnSelectFile", "...", 516, 11, 32, new System.EventHandler(this.BtnSelectFileClick));
			this.dgvPoints = new System.Windows.Forms.DataGridView();
			this.colImport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.lblCount = new System.Windows.Forms.Label();
			this.chkReplace = new System.Windows.Forms.CheckBox();
			this.btnImport = CreateButton("btnImport", "Import", 382, 306, 80, new System.EventHandler(this.BtnImportClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 468, 306, 80, new System.EventHandler(this.BtnCancelClick));
			((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
			this.SuspendLayout();
			this.txbFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txbFile.Location = new System.Drawing.Point(12, 12);
			this.txbFile.Name = "txbFile";
			this.txbFile.ReadOnly = true;
			this.txbFile.Size = new System.Drawing.Size(498, 20);
			this.txbFile.TextChanged += new System.EventHandler(this.TxbFileTextChanged);
			this.colImport.HeaderText = "Import";
			this.colImport.Name = "colImport";
			this.colImport.Width = 50;
			this.dgvPoints.AllowUserToAddRows = false;
			this.dgvPoints.AllowUserToDeleteRows = false;
			this.dgvPoints.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgvPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colImport,
				CreateColumn("colName", "Name", 150),
				CreateColumn("colDescription", "Description", 180),
				CreateColumn("colPosition", "Position", 150)});
			this.dgvPoints.Location = new System.Drawing.Point(12, 42);
			this.dgvPoints.Name = "dgvPoints";
			this.dgvPoints.RowHeadersVisible = false;
			this.dgvPoints.Size = new System.Drawing.Size(536, 230);
			this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(12, 282);
			this.lblCount.Name = "lblCount";
			this.chkReplace.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chkReplace.AutoSize = true;
			this.chkReplace.Location = new System.Drawing.Point(12, 308);
			this.chkReplace.Name = "chkReplace";
			this.chkReplace.Text = "Replace the waypoints on the map";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 341);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.dgvPoints);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.chkReplace);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "importWaypoints";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import waypoints";
			this.Shown += new System.EventHandler(this.ImportWaypointsShown);
			((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txbFile;
		private QuaneLio.FendaBex btnSelectFile;
		private System.Windows.Forms.DataGridView dgvPoints;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colImport;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.CheckBox chkReplace;
		private QuaneLio.FendaBex btnImport;
		private QuaneLio.FendaBex btnCancel;
	}
}
