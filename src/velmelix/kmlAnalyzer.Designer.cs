namespace velmelix
{
	partial class kmlAnalyzer
	{
		// The controls are gpxAnalyzer's; only the window's name and title differ.
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "kmlAnalyzer";
			this.Text = "Import KML file";
			this.ResumeLayout(false);
		}
	}
}
