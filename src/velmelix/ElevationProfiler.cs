namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// Makes an elevation profile along the straight line from route point A to route point B: a
	/// new track of evenly spaced points, which paintTrack("paintProfileTrack") paints and charts
	/// (the chart fetches the elevations). showAB centres the map on A and B.
	/// </summary>
	public partial class ElevationProfiler : Form
	{
		public Action<string> paintTrack;
		public Action showAB;

		readonly PointLatLng a, b;

		public ElevationProfiler()
		{
			InitializeComponent();
			// A and B only count while they are on the map, as in CenterAB.
			if (!MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA) || !MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
			{
				lblAB.Text = "Set route points A and B on the map first\n(keys A and B, or the routing panel).";
				btnGenerate.Enabled = false;
				btnShowAB.Enabled = false;
				return;
			}
			a = MainForm.markRouteA.Position;
			b = MainForm.markRouteB.Position;
			lblAB.Text = "A  " + general.PointLatLonString(round(a), ", ") + "\nB  " + general.PointLatLonString(round(b), ", ")
				+ "\nDistance " + geoTools.formattedLength(geoTools.geoDistance(a, b, "km"), "km", 2);
		}

		static PointLatLng round(PointLatLng p_point)
		{
			return new PointLatLng(Math.Round(p_point.Lat, 5), Math.Round(p_point.Lng, 5));
		}

		void BtnShowABClick(object sender, EventArgs e)
		{
			showAB();
		}

		void BtnGenerateClick(object sender, EventArgs e)
		{
			if (txbName.Text.Trim() == string.Empty) { infoBox.Display("Please give the profile a name", "No name"); return; }
			int count = (int)nudPoints.Value;
			int newIndex = MainForm.TrackList.Count;
			List<TrackPoint> points = new List<TrackPoint>();
			for (int i = 0; i < count; i++)
			{
				double f = (double)i / (count - 1);
				TrackPoint tp = new TrackPoint(new PointLatLng(a.Lat + (b.Lat - a.Lat) * f, a.Lng + (b.Lng - a.Lng) * f), MakeGraphic.trackpoint("normal"));
				tp.sequenceNr = i;
				tp.trackIndex = newIndex;
				tp.elevation = 0;
				points.Add(tp);
			}
			Track track = new Track(points, txbName.Text.Trim(), "Elevation profile from A to B", geoTools.geoDistance(a, b, "km"));
			track.Index = newIndex;
			MainForm.TrackList.Add(track);
			MainForm.workTrackIndex = newIndex;
			DialogResult = DialogResult.OK;
			Close();
			paintTrack("paintProfileTrack");
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
