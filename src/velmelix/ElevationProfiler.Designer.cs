namespace velmelix
{
	partial class ElevationProfiler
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
			this.lblAB = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.lblPoints = new System.Windows.Forms.Label();
			this.nudPoints = new System.Windows.Forms.NumericUpDown();
			this.btnShowAB = new QuaneLio.FendaBex();
			this.btnGenerate = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.nudPoints)).BeginInit();
			this.SuspendLayout();
			// 
			// lblAB
			// 
			this.lblAB.Location = new System.Drawing.Point(8, 8);
			this.lblAB.Name = "lblAB";
			this.lblAB.Size = new System.Drawing.Size(264, 48);
			this.lblAB.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 67);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(96, 64);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(176, 20);
			this.txbName.TabIndex = 2;
			this.txbName.Text = "Profile A-B";
			// 
			// lblPoints
			// 
			this.lblPoints.AutoSize = true;
			this.lblPoints.Location = new System.Drawing.Point(8, 95);
			this.lblPoints.Name = "lblPoints";
			this.lblPoints.Size = new System.Drawing.Size(80, 13);
			this.lblPoints.TabIndex = 3;
			this.lblPoints.Text = "Profile points";
			// 
			// nudPoints
			// 
			this.nudPoints.Increment = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudPoints.Location = new System.Drawing.Point(96, 92);
			this.nudPoints.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudPoints.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudPoints.Name = "nudPoints";
			this.nudPoints.Size = new System.Drawing.Size(72, 20);
			this.nudPoints.TabIndex = 4;
			this.nudPoints.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// btnShowAB
			// 
			this.btnShowAB.Location = new System.Drawing.Point(8, 124);
			this.btnShowAB.Name = "btnShowAB";
			this.btnShowAB.Size = new System.Drawing.Size(84, 24);
			this.btnShowAB.TabIndex = 5;
			this.btnShowAB.Text = "Show A and B";
			this.btnShowAB.Click += new System.EventHandler(this.BtnShowABClick);
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(104, 124);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(84, 24);
			this.btnGenerate.TabIndex = 6;
			this.btnGenerate.Text = "Make profile";
			this.btnGenerate.Click += new System.EventHandler(this.BtnGenerateClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(196, 124);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// ElevationProfiler
			// 
			this.AcceptButton = this.btnGenerate;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(280, 156);
			this.Controls.Add(this.lblAB);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.lblPoints);
			this.Controls.Add(this.nudPoints);
			this.Controls.Add(this.btnShowAB);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ElevationProfiler";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Elevation profile from A to B";
			((System.ComponentModel.ISupportInitialize)(this.nudPoints)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblAB;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblPoints;
		private System.Windows.Forms.NumericUpDown nudPoints;
		private QuaneLio.FendaBex btnShowAB;
		private QuaneLio.FendaBex btnGenerate;
		private QuaneLio.FendaBex btnClose;
	}
}
