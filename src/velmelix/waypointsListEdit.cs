using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// The route waypoints (MainForm.WaypointList) as a list: names, addresses and descriptions
	/// can be edited, waypoints moved up or down or deleted. OK renumbers them in the new order
	/// (as 1, 2, ...) and replaces WaypointList; the caller redraws the overlay. Cancel changes
	/// nothing.
	/// </summary>
	public partial class waypointsListEdit : Form
	{
		public waypointsListEdit()
		{
			InitializeComponent();
			foreach (WayPoint wp in MainForm.WaypointList)
			{
				int row = dgvWaypoints.Rows.Add(wp.SequenceNr, wp.Name, wp.Address, wp.Description, general.PointLatLonString(wp.Position, " / "));
				dgvWaypoints.Rows[row].Tag = wp;
			}
		}

		/// <summary>
		/// A copy of p_waypoint as waypoint number p_index + 1 (p_index is its place in the list):
		/// new marker bitmap, Tag and tooltip; a default name "Waypoint n" follows the new number.
		/// </summary>
		public static WayPoint createNewWaypoint(WayPoint p_waypoint, int p_index)
		{
			return geoTools.createNewWaypoint(p_waypoint, p_index + 1, p_waypoint.CurveId);
		}

		void BtnUpClick(object sender, EventArgs e)
		{
			moveSelectedRow(-1);
		}

		void BtnDownClick(object sender, EventArgs e)
		{
			moveSelectedRow(1);
		}

		private void moveSelectedRow(int p_step)
		{
			if (dgvWaypoints.CurrentRow == null) { return; }
			dgvWaypoints.EndEdit();
			int from = dgvWaypoints.CurrentRow.Index;
			int to = from + p_step;
			if (to < 0 || to >= dgvWaypoints.Rows.Count) { return; }
			DataGridViewRow row = dgvWaypoints.Rows[from];
			dgvWaypoints.Rows.RemoveAt(from);
			dgvWaypoints.Rows.Insert(to, row);
			dgvWaypoints.CurrentCell = dgvWaypoints.Rows[to].Cells[1];
		}

		void BtnDeleteClick(object sender, EventArgs e)
		{
			if (dgvWaypoints.CurrentRow == null) { return; }
			dgvWaypoints.EndEdit();
			dgvWaypoints.Rows.RemoveAt(dgvWaypoints.CurrentRow.Index);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			dgvWaypoints.EndEdit();
			List<WayPoint> newList = new List<WayPoint>();
			foreach (DataGridViewRow row in dgvWaypoints.Rows)
			{
				WayPoint wp = ((WayPoint)row.Tag).WaypointClone();
				wp.Name = Convert.ToString(row.Cells["colName"].Value).Trim();
				wp.Address = Convert.ToString(row.Cells["colAddress"].Value).Trim();
				wp.Description = Convert.ToString(row.Cells["colDescription"].Value).Trim();
				// An emptied name becomes the default name of the old number, which the renumbering
				// then turns into the new one.
				if (wp.Name == string.Empty) { wp.Name = "Waypoint " + wp.SequenceNr.ToString(); }
				newList.Add(createNewWaypoint(wp, newList.Count));
			}
			MainForm.WaypointList = newList;
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
