namespace velmelix
{
	partial class exportWaypoints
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

		private void InitializeComponent()
		{
			this.lblCount = new System.Windows.Forms.Label();
			this.rbnGpx = new System.Windows.Forms.RadioButton();
			this.rbnKml = new System.Windows.Forms.RadioButton();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = CreateButton("btnSelectFile", "...", 376, 65, 32, new System.EventHandler(this.BtnSelectFileClick));
			this.btnSave = CreateButton("btnSave", "Save", 242, 104, 80, new System.EventHandler(this.BtnSaveClick));
			this.btnCancel = CreateButton("btnCancel", "Cancel", 328, 104, 80, new System.EventHandler(this.BtnCancelClick));
			this.SuspendLayout();
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(12, 12);
			this.lblCount.Name = "lblCount";
			this.rbnGpx.AutoSize = true;
			this.rbnGpx.Checked = true;
			this.rbnGpx.Location = new System.Drawing.Point(12, 38);
			this.rbnGpx.Name = "rbnGpx";
			this.rbnGpx.Text = "GPX file";
			this.rbnGpx.CheckedChanged += new System.EventHandler(this.RbnFormatCheckedChanged);
			this.rbnKml.AutoSize = true;
			this.rbnKml.Location = new System.Drawing.Point(120, 38);
			this.rbnKml.Name = "rbnKml";
			this.rbnKml.Text = "KML file";
			this.txbFile.Location = new System.Drawing.Point(12, 66);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(358, 20);
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 139);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.rbnGpx);
			this.Controls.Add(this.rbnKml);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "exportWaypoints";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export waypoints";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.RadioButton rbnGpx;
		private System.Windows.Forms.RadioButton rbnKml;
		private System.Windows.Forms.TextBox txbFile;
		private QuaneLio.FendaBex btnSelectFile;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnCancel;
	}
}
