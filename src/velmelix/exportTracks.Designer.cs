namespace velmelix
{
	partial class exportTracks
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblTracks;
		private System.Windows.Forms.CheckedListBox clbTracks;
		private System.Windows.Forms.CheckBox chkWaypoints;
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.ComboBox cmbFormat;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txbFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTracks = new System.Windows.Forms.Label();
			this.clbTracks = new System.Windows.Forms.CheckedListBox();
			this.chkWaypoints = new System.Windows.Forms.CheckBox();
			this.lblFormat = new System.Windows.Forms.Label();
			this.cmbFormat = new System.Windows.Forms.ComboBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTracks
			// 
			this.lblTracks.AutoSize = true;
			this.lblTracks.Location = new System.Drawing.Point(12, 9);
			this.lblTracks.Name = "lblTracks";
			this.lblTracks.TabIndex = 0;
			this.lblTracks.Text = "Tracks to save";
			// 
			// clbTracks
			// 
			this.clbTracks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.clbTracks.CheckOnClick = true;
			this.clbTracks.Location = new System.Drawing.Point(12, 28);
			this.clbTracks.Name = "clbTracks";
			this.clbTracks.Size = new System.Drawing.Size(396, 124);
			this.clbTracks.TabIndex = 1;
			// 
			// chkWaypoints
			// 
			this.chkWaypoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkWaypoints.AutoSize = true;
			this.chkWaypoints.Location = new System.Drawing.Point(12, 160);
			this.chkWaypoints.Name = "chkWaypoints";
			this.chkWaypoints.TabIndex = 2;
			this.chkWaypoints.Text = "Also the waypoints";
			// 
			// lblFormat
			// 
			this.lblFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFormat.AutoSize = true;
			this.lblFormat.Location = new System.Drawing.Point(12, 190);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.TabIndex = 3;
			this.lblFormat.Text = "Format";
			// 
			// cmbFormat
			// 
			this.cmbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFormat.Items.AddRange(new object[] {
			"GPX file",
			"KML file"});
			this.cmbFormat.Location = new System.Drawing.Point(60, 187);
			this.cmbFormat.Name = "cmbFormat";
			this.cmbFormat.Size = new System.Drawing.Size(120, 21);
			this.cmbFormat.TabIndex = 4;
			this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.CmbFormatSelectedIndexChanged);
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(12, 220);
			this.lblFile.Name = "lblFile";
			this.lblFile.TabIndex = 5;
			this.lblFile.Text = "File";
			// 
			// txbFile
			// 
			this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbFile.Location = new System.Drawing.Point(60, 217);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(312, 20);
			this.txbFile.TabIndex = 6;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.Location = new System.Drawing.Point(378, 216);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(30, 22);
			this.btnBrowse.TabIndex = 7;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.BtnBrowseClick);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(246, 250);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(78, 24);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(330, 250);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(78, 24);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// exportTracks
			// 
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 286);
			this.Controls.Add(this.lblTracks);
			this.Controls.Add(this.clbTracks);
			this.Controls.Add(this.chkWaypoints);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.cmbFormat);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "exportTracks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export tracks and waypoints";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
