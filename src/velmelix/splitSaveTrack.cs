/*
 * Purpose: split a track at one of its points; the first part stays in the track's place, the
 * second part becomes a new track at the end of TrackList. The split point belongs to both parts.
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class splitSaveTrack : Form
	{
		readonly int trackIndex;
		readonly int pointIndex;

		public splitSaveTrack(int p_trackIndex, int p_pointIndex)
		{
			InitializeComponent();
			trackIndex = p_trackIndex;
			pointIndex = p_pointIndex;
			Track track = MainForm.TrackList[trackIndex];
			int count = track.TrackPoints.Count;
			txbName1.Text = track.Name;
			txbName2.Text = track.Name + " (2)";
			// Each part needs two points, so an end point cannot be the split point.
			if (pointIndex < 1 || pointIndex > count - 2)
			{
				lblInfo.Text = "Point " + (pointIndex + 1) + " is an end of '" + track.Name + "'.\nChoose a point between the two ends.";
				btnOk.Enabled = false;
				return;
			}
			lblInfo.Text = "Split '" + track.Name + "' at point " + (pointIndex + 1) + " of " + count + ":\n" +
				"part 1 has " + (pointIndex + 1) + " points, part 2 has " + (count - pointIndex) + " points.";
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			Track track = MainForm.TrackList[trackIndex];
			Track first = part(track, 0, pointIndex + 1, txbName1.Text, trackIndex);
			Track second = part(track, pointIndex, track.TrackPoints.Count - pointIndex, txbName2.Text, MainForm.TrackList.Count);
			MainForm.TrackList[trackIndex] = first;
			MainForm.TrackList.Add(second);
			DialogResult = DialogResult.OK;
			Close();
		}

		static Track part(Track p_track, int p_start, int p_count, string p_name, int p_index)
		{
			List<TrackPoint> points = new List<TrackPoint>();
			foreach (TrackPoint tp in p_track.TrackPoints.GetRange(p_start, p_count))
			{
				TrackPoint clone = tp.TrackpointClone();
				clone.sequenceNr = points.Count;
				clone.trackIndex = p_index;
				clone.Tag = p_index;
				points.Add(clone);
			}
			Track part = new Track(points, p_name.Trim() == "" ? p_track.Name : p_name.Trim(), p_track.Description);
			part.Stroke = (Pen)p_track.Stroke.Clone();
			part.Index = p_index;
			part.Tag = p_index;
			return part;
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
