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
			txbFacts.Text = fact("Name", t.Name) + fact("Description", t.Description) + facts(t);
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
			sb.Append(fact("Points", points.Count.ToString()));
			sb.Append(fact("Length", geoTools.formattedLength(km, "km", 2)));
			if (points.Any(p => p.elevation != 0))
			{
				double ascent = 0, descent = 0;
				for (int i = 1; i < points.Count; i++)
				{
					double step = points[i].elevation - points[i - 1].elevation;
					if (step > 0) ascent += step; else descent -= step;
				}
				sb.Append(fact("Lowest / highest", metres(points.Min(p => p.elevation)) + " / " + metres(points.Max(p => p.elevation))));
				sb.Append(fact("Ascent / descent", metres(ascent) + " / " + metres(descent)));
			}
			List<DateTime> times = points.Select(p => speedChart.parseTime(p.time)).Where(t => t.HasValue).Select(t => t.Value).ToList();
			if (times.Count > 1 && times[times.Count - 1] > times[0])
			{
				TimeSpan duration = times[times.Count - 1] - times[0];
				sb.Append(fact("Start", times[0].ToString("yyyy-MM-dd HH:mm:ss") + " UTC"));
				sb.Append(fact("End", times[times.Count - 1].ToString("yyyy-MM-dd HH:mm:ss") + " UTC"));
				sb.Append(fact("Duration", ((int)duration.TotalHours).ToString() + duration.ToString(@"\:mm\:ss")));
				sb.Append(fact("Average speed", (km / duration.TotalHours * speedChart.SpeedFactor).ToString("0.0") + " " + speedChart.SpeedUnit));
			}
			return sb.ToString();
		}

		// label and value in two columns (the facts are shown in a fixed-width font)
		static string fact(string p_label, string p_value)
		{
			return (p_label + ":").PadRight(18) + p_value + "\r\n";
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
