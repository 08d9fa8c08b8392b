/*
 * Purpose: elevation profile of a track, a route or a hybrid route
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using GMap.NET.MapProviders;

	public partial class elevationChart : Form
	{
		// distance from the start (km) and elevation (m) of each trackpoint
		List<PointF> profile = new List<PointF>();
		/// <summary>
		/// -1 marks no point; OnPaint draws a marker only for an index inside the profile.
		/// </summary>
		int emphasizedIndex = -1;

		public elevationChart()
		{
			InitializeComponent();
		}

		public elevationChart(Track p_track, string p_kind) : this()
		{
			Text = "Elevation chart of " + p_kind + (p_track == null ? "" : " " + p_track.Description);
		}

		public void setTrack(Track p_track)
		{
			profile.Clear();
			// Reset so that a marker set for an earlier track is not drawn on the new one.
			emphasizedIndex = -1;
			double distance = 0;
			for (int i = 0; i < p_track.TrackPoints.Count; i++)
			{
				if (i > 0)
				{
					// Distances between neighbouring trackpoints are added up, so each X is the
					// running distance from the first point.
					distance += GMapProviders.EmptyProvider.Projection.GetDistance(p_track.TrackPoints[i - 1].Position, p_track.TrackPoints[i].Position);
				}
				profile.Add(new PointF((float)distance, (float)p_track.TrackPoints[i].elevation));
			}
			Invalidate();
		}

		/// <summary>
		/// Stores the index and repaints; the index refers to a position in the profile built by
		/// setTrack.
		/// </summary>
		public void emphasizePoint(Track p_track, int p_index)
		{
			emphasizedIndex = p_index;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// At least two points are needed to draw a line.
			if (profile.Count < 2) return;
			// The margins leave 50 px on the left for the elevation labels, 10 px at the top and
			// right, and 30 px below for the distance label.
			Rectangle area = new Rectangle(50, 10, ClientSize.Width - 60, ClientSize.Height - 40);
			float minEle = float.MaxValue, maxEle = float.MinValue;
			foreach (PointF p in profile)
			{
				minEle = Math.Min(minEle, p.Y);
				maxEle = Math.Max(maxEle, p.Y);
			}
			float length = Math.Max(profile[profile.Count - 1].X, 0.001f);
			// These floors prevent division by zero: a track where every point is at 100 m gets
			// height 1 and is drawn along the bottom edge.
			float height = Math.Max(maxEle - minEle, 1);
			PointF[] line = new PointF[profile.Count];
			for (int i = 0; i < profile.Count; i++)
			{
				// At the 600×260 default size, the area is 540 px wide with its bottom at 230. A
				// point at 5 km of 10 km, at 150 m with elevations from 100 to 200 m, maps to x =
				// 50 + 0.5·540 = 320 and y = 230 − 0.5·220 = 120.
				line[i] = new PointF(area.Left + profile[i].X / length * area.Width, area.Bottom - (profile[i].Y - minEle) / height * area.Height);
			}
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.DrawRectangle(Pens.Gray, area);
			g.DrawLines(new Pen(Color.SaddleBrown, 2), line);
			g.DrawString(maxEle.ToString("0") + " m", Font, Brushes.Black, 2, area.Top);
			g.DrawString(minEle.ToString("0") + " m", Font, Brushes.Black, 2, area.Bottom - Font.Height);
			g.DrawString(length.ToString("0.0") + " km", Font, Brushes.Black, area.Right - 50, area.Bottom + 4);
			if (emphasizedIndex > -1 && emphasizedIndex < line.Length)
			{
				PointF p = line[emphasizedIndex];
				g.FillEllipse(Brushes.Red, p.X - 5, p.Y - 5, 10, 10);
				g.DrawString(profile[emphasizedIndex].Y.ToString("0") + " m", Font, Brushes.Red, p.X + 6, p.Y - Font.Height);
			}
		}

		void ElevationChartResize(object sender, EventArgs e)
		{
			// The drawing area follows ClientSize, so the whole chart is repainted after a resize.
			Invalidate();
		}
	}
}
