/*
 * Purpose: put routing waypoints at even intervals along a route or track on the map
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	public partial class generateWaypoints : Form
	{
		/// <summary>Called after the waypoints have been added.</summary>
		public Action showWps;
		List<GeoRoute> lines;

		public generateWaypoints()
		{
			InitializeComponent();
			lines = selectRoute.MapRoutes();
			lines.AddRange(MainForm.ovlTracks.Routes.OfType<Track>().Where(t => t.Points.Count > 1));
			foreach (GeoRoute r in lines)
				cmbSource.Items.Add(r is Track ? "Track: " + r.Name + "  " + geoTools.formattedLength(r.Distance, "km", 2) : selectRoute.RouteText(r));
			if (cmbSource.Items.Count > 0)
				cmbSource.SelectedIndex = 0;
			lblUnit.Text = MainForm.LengthUnit == "imperial" ? "mi" : "km";
		}

		/// <summary>
		/// The points every p_intervalKm along the line, from the start; the ends themselves are not included.
		/// </summary>
		public static List<PointLatLng> PointsAlong(List<PointLatLng> p_line, double p_intervalKm)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			double done = 0, next = p_intervalKm;
			for (int i = 1; i < p_line.Count; i++)
			{
				double seg = geoTools.geoDistance(p_line[i - 1], p_line[i], "km");
				while (seg > 0 && done + seg > next)
				{
					double f = (next - done) / seg;
					points.Add(new PointLatLng(p_line[i - 1].Lat + f * (p_line[i].Lat - p_line[i - 1].Lat), p_line[i - 1].Lng + f * (p_line[i].Lng - p_line[i - 1].Lng)));
					next += p_intervalKm;
				}
				done += seg;
			}
			// a point that falls on the end (within a metre) is the end itself
			if (points.Count > 0 && geoTools.geoDistance(points.Last(), p_line.Last(), "m") < 1)
				points.RemoveAt(points.Count - 1);
			return points;
		}

		void BtnGenerateClick(object sender, EventArgs e)
		{
			if (cmbSource.SelectedIndex < 0 || numInterval.Value <= 0) return;
			double km = (double)numInterval.Value * (MainForm.LengthUnit == "imperial" ? 1.609344 : 1);
			List<PointLatLng> points = PointsAlong(lines[cmbSource.SelectedIndex].Points, km);
			if (points.Count == 0)
			{
				infoBox.Display("The interval is longer than the route", "Generate waypoints");
				return;
			}
			if (chkReplace.Checked)
			{
				MainForm.WaypointList.Clear();
				MainForm.ovlWaypoints.Markers.Clear();
			}
			foreach (PointLatLng p in points)
			{
				// numbered as a waypoint set by hand on the map
				int nr = MainForm.WaypointList.Count + 1;
				WayPoint wp = new WayPoint(nr.ToString(), p, 0, MakeGraphic.numberBitmap("wpt", nr), "");
				wp.Name = "Waypoint " + nr;
				wp.Tag = nr;
				wp.SequenceNr = nr;
				wp.Offset = (Point)wp.BackgroundImage.Tag;
				wp.ToolTipText = wp.Name;
				wp.ToolTip.Font = new Font("Arial", 9F, FontStyle.Regular);
				wp.Use = "rm";
				MainForm.WaypointList.Add(wp);
				MainForm.ovlWaypoints.Markers.Add(wp);
			}
			lblResult.Text = points.Count + " waypoints added";
			if (showWps != null)
				showWps();
			if (MainForm.ovlWaypoints.Control != null)
				MainForm.ovlWaypoints.Control.Invalidate();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
