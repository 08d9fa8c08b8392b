namespace velmelix
{
	partial class generateWaypoints
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblSource = new System.Windows.Forms.Label();
			this.cmbSource = new System.Windows.Forms.ComboBox();
			this.lblInterval = new System.Windows.Forms.Label();
			this.numInterval = new System.Windows.Forms.NumericUpDown();
			this.lblUnit = new System.Windows.Forms.Label();
			this.chkReplace = new System.Windows.Forms.CheckBox();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSource
			// 
			this.lblSource.AutoSize = true;
			this.lblSource.Location = new System.Drawing.Point(12, 15);
			this.lblSource.Name = "lblSource";
			this.lblSource.Text = "Route or track";
			// 
			// cmbSource
			// 
			this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSource.Location = new System.Drawing.Point(100, 12);
			this.cmbSource.Name = "cmbSource";
			this.cmbSource.Size = new System.Drawing.Size(290, 21);
			this.cmbSource.TabIndex = 0;
			// 
			// lblInterval
			// 
			this.lblInterval.AutoSize = true;
			this.lblInterval.Location = new System.Drawing.Point(12, 45);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Text = "A waypoint every";
			// 
			// numInterval
			// 
			this.numInterval.DecimalPlaces = 1;
			this.numInterval.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.numInterval.Location = new System.Drawing.Point(110, 43);
			this.numInterval.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numInterval.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numInterval.Name = "numInterval";
			this.numInterval.Size = new System.Drawing.Size(60, 20);
			this.numInterval.TabIndex = 1;
			this.numInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(175, 45);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Text = "km";
			// 
			// chkReplace
			// 
			this.chkReplace.AutoSize = true;
			this.chkReplace.Checked = true;
			this.chkReplace.Location = new System.Drawing.Point(15, 72);
			this.chkReplace.Name = "chkReplace";
			this.chkReplace.TabIndex = 2;
			this.chkReplace.Text = "Replace the waypoints on the map";
			// 
			// lblResult
			// 
			this.lblResult.AutoSize = true;
			this.lblResult.Location = new System.Drawing.Point(12, 108);
			this.lblResult.Name = "lblResult";
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(234, 102);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(75, 25);
			this.btnGenerate.TabIndex = 3;
			this.btnGenerate.Text = "Generate";
			this.btnGenerate.Click += new System.EventHandler(this.BtnGenerateClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(315, 102);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// generateWaypoints
			// 
			this.ClientSize = new System.Drawing.Size(402, 139);
			this.Controls.Add(this.lblSource);
			this.Controls.Add(this.cmbSource);
			this.Controls.Add(this.lblInterval);
			this.Controls.Add(this.numInterval);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.chkReplace);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "generateWaypoints";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generate waypoints";
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblSource;
		private System.Windows.Forms.ComboBox cmbSource;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.NumericUpDown numInterval;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.CheckBox chkReplace;
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.Button btnClose;
	}
}
