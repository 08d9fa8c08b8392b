namespace velmelix
{
	partial class speedChart
	{
		private System.ComponentModel.IContainer components = null;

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
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(600, 260);
			this.DoubleBuffered = true;
			this.Name = "speedChart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Speed chart";
			this.Resize += new System.EventHandler(this.SpeedChartResize);
			this.ResumeLayout(false);
		}
	}
}
