/*
 * Purpose: speed along a track with time stamps, drawn as the elevation chart draws elevation
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Windows.Forms;

	public partial class speedChart : Form
	{
		// distance from the start (km) and speed since the timed point before it, at each timed trackpoint
		List<PointF> profile = new List<PointF>();
		// over the whole track: the distance the caller gives divided by the time from first to last time stamp
		double averageSpeed;

		internal static double SpeedFactor
		{
			get { return MainForm.LengthUnit == "imperial" ? 1 / 1.609344 : 1; }
		}

		internal static string SpeedUnit
		{
			get { return MainForm.LengthUnit == "imperial" ? "mph" : "km/h"; }
		}

		/// <summary>
		/// Points without a readable time are passed over, and so are points whose time is not later
		/// than the last timed point: their distance counts toward the next step that takes time.
		/// </summary>
		public speedChart(Track p_track, double p_distance)
		{
			InitializeComponent();
			Text = "Speed chart of track " + p_track.Name;
			double km = 0, kmSinceLastTime = 0;
			DateTime? firstTime = null, lastTime = null;
			for (int i = 0; i < p_track.TrackPoints.Count; i++)
			{
				if (i > 0)
				{
					double step = geoTools.geoDistance(p_track.TrackPoints[i - 1].Position, p_track.TrackPoints[i].Position, "km");
					km += step;
					kmSinceLastTime += step;
				}
				DateTime? time = parseTime(p_track.TrackPoints[i].time);
				if (time == null)
				{
					continue;
				}
				if (lastTime == null)
				{
					firstTime = lastTime = time;
					kmSinceLastTime = 0;
					continue;
				}
				double hours = (time.Value - lastTime.Value).TotalHours;
				if (hours <= 0)
				{
					continue;
				}
				profile.Add(new PointF((float)km, (float)(kmSinceLastTime / hours * SpeedFactor)));
				lastTime = time;
				kmSinceLastTime = 0;
			}
			if (lastTime > firstTime)
			{
				averageSpeed = p_distance / (lastTime.Value - firstTime.Value).TotalHours * SpeedFactor;
			}
		}

		// GPX times are ISO 8601 ("2024-05-01T10:00:00Z"); null when empty or unreadable
		internal static DateTime? parseTime(string p_time)
		{
			DateTime time;
			if (!string.IsNullOrEmpty(p_time) && DateTime.TryParse(p_time, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out time))
			{
				return time;
			}
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			if (profile.Count < 2)
			{
				g.DrawString("Too few time stamps to show a speed", Font, Brushes.Black, 10, 10);
				return;
			}
			Rectangle area = new Rectangle(60, 10, ClientSize.Width - 70, ClientSize.Height - 40);
			float maxSpeed = 0;
			foreach (PointF p in profile)
			{
				maxSpeed = Math.Max(maxSpeed, p.Y);
			}
			float first = profile[0].X;
			float length = Math.Max(profile[profile.Count - 1].X - first, 0.001f);
			float top = Math.Max(maxSpeed * 1.2f, 1);
			PointF[] line = new PointF[profile.Count];
			for (int i = 0; i < profile.Count; i++)
			{
				line[i] = new PointF(area.Left + (profile[i].X - first) / length * area.Width, area.Bottom - profile[i].Y / top * area.Height);
			}
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.DrawRectangle(Pens.Gray, area);
			g.DrawLines(new Pen(Color.DarkGreen, 2), line);
			float avgY = area.Bottom - (float)averageSpeed / top * area.Height;
			g.DrawLine(new Pen(Color.Red, 1) { DashStyle = DashStyle.Dash }, area.Left, avgY, area.Right, avgY);
			g.DrawString("average " + averageSpeed.ToString("0.0") + " " + SpeedUnit, Font, Brushes.Red, area.Left + 4, avgY + 2);
			g.DrawString(maxSpeed.ToString("0.0") + " " + SpeedUnit, Font, Brushes.Black, 2, area.Bottom - maxSpeed / top * area.Height - Font.Height / 2);
			g.DrawString("0 " + SpeedUnit, Font, Brushes.Black, 2, area.Bottom - Font.Height);
			g.DrawString(geoTools.formattedLength(profile[profile.Count - 1].X, "km", 1), Font, Brushes.Black, area.Right - 50, area.Bottom + 4);
		}

		void SpeedChartResize(object sender, EventArgs e)
		{
			Invalidate();
		}
	}
}
