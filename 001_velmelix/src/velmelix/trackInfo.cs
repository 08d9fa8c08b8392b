/*
 * Purpose: the facts of the work track: points, length, elevations, times and speed
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	public partial class trackInfo : Form
	{
		public trackInfo()
		{
			InitializeComponent();
			Track t = MainForm.TrackList[MainForm.workTrackIndex];
			Text = "Track info: " + t.Name;
			txbFacts.Text = "Name:\t\t" + t.Name + "\r\nDescription:\t" + t.Description + "\r\n" + facts(t);
			txbFacts.Select(0, 0);
		}

		/// <summary>
		/// One "label: value" line per fact. Elevations count only when a point has one other than 0,
		/// times only when two points carry readable times, the later one after the earlier.
		/// </summary>
		internal static string facts(Track p_track)
		{
			StringBuilder sb = new StringBuilder();
			List<TrackPoint> points = p_track.TrackPoints;
			double km = geoTools.wholeTrackDistance(p_track);
			sb.Append("Points:\t\t" + points.Count + "\r\n");
			sb.Append("Length:\t\t" + geoTools.formattedLength(km, "km", 2) + "\r\n");
			if (points.Any(p => p.elevation != 0))
			{
				double ascent = 0, descent = 0;
				for (int i = 1; i < points.Count; i++)
				{
					double step = points[i].elevation - points[i - 1].elevation;
					if (step > 0) ascent += step; else descent -= step;
				}
				sb.Append("Lowest / highest:\t" + metres(points.Min(p => p.elevation)) + " / " + metres(points.Max(p => p.elevation)) + "\r\n");
				sb.Append("Ascent / descent:\t" + metres(ascent) + " / " + metres(descent) + "\r\n");
			}
			List<DateTime> times = points.Select(p => speedChart.parseTime(p.time)).Where(t => t.HasValue).Select(t => t.Value).ToList();
			if (times.Count > 1 && times[times.Count - 1] > times[0])
			{
				TimeSpan duration = times[times.Count - 1] - times[0];
				sb.Append("Start:\t\t" + times[0].ToString("yyyy-MM-dd HH:mm:ss") + " UTC\r\n");
				sb.Append("End:\t\t" + times[times.Count - 1].ToString("yyyy-MM-dd HH:mm:ss") + " UTC\r\n");
				sb.Append("Duration:\t\t" + ((int)duration.TotalHours).ToString() + duration.ToString(@"\:mm\:ss") + "\r\n");
				sb.Append("Average speed:\t" + (km / duration.TotalHours * speedChart.SpeedFactor).ToString("0.0") + " " + speedChart.SpeedUnit + "\r\n");
			}
			return sb.ToString();
		}

		static string metres(double p_metres)
		{
			return geoTools.formattedLength(p_metres, "m", 0, true);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
