/*
 * Purpose: the tracks panel's properties window (non-modal): choose the work track, edit its name,
 * description and colour, see its facts, optimize it, and reach MainForm's track actions through trackDlg
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class TrackEdit : Form
	{
		// MainForm.trackManage: "accentuate", "paintTrack", "paintOptimized", "optimizeTrack", "elevationUpdate",
		// "paintProfileTrack", "ShowGradients", "ShowTrackpoints", "startDrawMode", "stopDrawMode"
		public Action<string> trackDlg;

		// set while the window itself changes its controls, so that their events do not call back
		bool updating;
		// Index of the track whose properties are shown
		int shownIndex = -1;

		public TrackEdit()
		{
			InitializeComponent();
			UpdateCmbTracks();
			if (validIndex(MainForm.workTrackIndex))
			{
				showTrack(MainForm.TrackList[MainForm.workTrackIndex]);
			}
		}

		static bool validIndex(int p_index)
		{
			return p_index >= 0 && p_index < MainForm.TrackList.Count && MainForm.TrackList[p_index] != null;
		}

		public void UpdateCmbTracks()
		{
			updating = true;
			cmbTracks.BeginUpdate();
			cmbTracks.Items.Clear();
			foreach (Track t in MainForm.TrackList)
			{
				cmbTracks.Items.Add(t == null ? "" : t.Name);
			}
			if (validIndex(MainForm.workTrackIndex))
			{
				cmbTracks.SelectedIndex = MainForm.workTrackIndex;
			}
			cmbTracks.EndUpdate();
			updating = false;
		}

		public void setSelectedIndex(int p_index)
		{
			if (!validIndex(p_index) || p_index >= cmbTracks.Items.Count)
			{
				return;
			}
			updating = true;
			cmbTracks.SelectedIndex = p_index;
			updating = false;
			if (shownIndex != p_index)
			{
				showTrack(MainForm.TrackList[p_index]);
			}
		}

		/// <summary>
		/// p_track may be the copy MainForm has just painted; edits here always go to TrackList.
		/// </summary>
		public void UpdatePropertiesPanelActiveTrack(Track p_track)
		{
			if (p_track != null)
			{
				showTrack(p_track);
			}
		}

		void showTrack(Track p_track)
		{
			updating = true;
			shownIndex = p_track.Index;
			txbName.Text = p_track.Name;
			txbDescription.Text = p_track.Description;
			lblFacts.Text = trackInfo.facts(p_track);
			chkShowGradients.Checked = MainForm.ShowGradients;
			chkShowTrackpoints.Checked = MainForm.ShowTrackpoints;
			updating = false;
		}

		void CmbTracksSelectedIndexChanged(object sender, EventArgs e)
		{
			if (updating || !validIndex(cmbTracks.SelectedIndex))
			{
				return;
			}
			MainForm.workTrackIndex = cmbTracks.SelectedIndex;
			showTrack(MainForm.TrackList[MainForm.workTrackIndex]);
			lblOptimized.Text = "";
			trackDlg?.Invoke("accentuate");
		}

		void BtnApplyClick(object sender, EventArgs e)
		{
			if (!validIndex(MainForm.workTrackIndex))
			{
				return;
			}
			Track t = MainForm.TrackList[MainForm.workTrackIndex];
			if (txbName.Text.Trim() != "")
			{
				t.Name = txbName.Text.Trim();
			}
			t.Description = txbDescription.Text;
			UpdateCmbTracks();
			trackDlg?.Invoke("paintTrack");
		}

		void BtnColourClick(object sender, EventArgs e)
		{
			if (!validIndex(MainForm.workTrackIndex))
			{
				return;
			}
			Track t = MainForm.TrackList[MainForm.workTrackIndex];
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = t.Stroke.Color;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					t.Stroke = new Pen(dlg.Color, t.Stroke.Width);
					trackDlg?.Invoke("paintTrack");
				}
			}
		}

		void ChkShowGradientsCheckedChanged(object sender, EventArgs e)
		{
			if (updating)
			{
				return;
			}
			MainForm.ShowGradients = chkShowGradients.Checked;
			trackDlg?.Invoke("ShowGradients");
		}

		void ChkShowTrackpointsCheckedChanged(object sender, EventArgs e)
		{
			if (updating)
			{
				return;
			}
			MainForm.ShowTrackpoints = chkShowTrackpoints.Checked;
			trackDlg?.Invoke("ShowTrackpoints");
		}

		/// <summary>
		/// MainForm.optimizeTrack marks the points it would drop with status "i"; nothing is removed
		/// until SaveOptimized. The bend is asked in degrees, optimizeTrack compares radians.
		/// </summary>
		void BtnOptimizeClick(object sender, EventArgs e)
		{
			if (!validIndex(MainForm.workTrackIndex))
			{
				return;
			}
			MainForm.maxDeviation = (double)nudDeviation.Value * Math.PI / 180;
			MainForm.maxDistance = (double)nudDistance.Value;
			trackDlg?.Invoke("optimizeTrack");
			List<TrackPoint> points = MainForm.TrackList[MainForm.workTrackIndex].TrackPoints;
			int dropped = points.FindAll(tp => tp.status == "i").Count;
			lblOptimized.Text = dropped + " of " + points.Count + " points can go";
		}

		void BtnSaveOptimizedClick(object sender, EventArgs e)
		{
			SaveOptimized();
		}

		/// <summary>
		/// Removes the work track's points marked "i" by the optimizer and renumbers the rest; a track
		/// without such points (or that would keep fewer than two) is only shown again.
		/// </summary>
		public void SaveOptimized()
		{
			lblOptimized.Text = "";
			if (!validIndex(MainForm.workTrackIndex))
			{
				return;
			}
			Track t = MainForm.TrackList[MainForm.workTrackIndex];
			List<TrackPoint> kept = t.TrackPoints.FindAll(tp => tp.status != "i");
			if (kept.Count < t.TrackPoints.Count && kept.Count > 1)
			{
				t.TrackPoints = kept;
				t.Points.Clear();
				for (int i = 0; i < kept.Count; i++)
				{
					kept[i].sequenceNr = i;
					kept[i].status = "";
					t.Points.Add(kept[i].Position);
				}
				t.Length = t.Distance;
				trackDlg?.Invoke("paintOptimized");
			}
			UpdateCmbTracks();
			showTrack(t);
		}

		void BtnElevationClick(object sender, EventArgs e)
		{
			trackDlg?.Invoke("elevationUpdate");
		}

		void BtnProfileClick(object sender, EventArgs e)
		{
			trackDlg?.Invoke("paintProfileTrack");
		}

		void BtnDrawClick(object sender, EventArgs e)
		{
			trackDlg?.Invoke("startDrawMode");
			UpdateCmbTracks();
		}

		void BtnStopDrawClick(object sender, EventArgs e)
		{
			trackDlg?.Invoke("stopDrawMode");
			UpdateCmbTracks();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			trackDlg?.Invoke("stopDrawMode");
			Close();
		}
	}
}
