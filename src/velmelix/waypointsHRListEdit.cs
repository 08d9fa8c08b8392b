using System;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Names, addresses and descriptions of the hybrid route's waypoints (MainForm.HrMain) in one
	/// list. Their order is the route's and stays. OK writes the texts back; the hybrid routing
	/// window then renews the markers' tooltips. Cancel changes nothing.
	/// </summary>
	public partial class waypointsHRListEdit : Form
	{
		public waypointsHRListEdit()
		{
			InitializeComponent();
			for (int i = 0; i < MainForm.HrMain.Waypoints.Count; i++)
			{
				WayPoint wp = MainForm.HrMain.Waypoints[i];
				dgvWaypoints.Rows.Add(i, wp.Name, wp.Address, wp.Description, general.PointLatLonString(wp.Position, " / "));
			}
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			dgvWaypoints.EndEdit();
			for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				WayPoint wp = MainForm.HrMain.Waypoints[i];
				string name = Convert.ToString(dgvWaypoints.Rows[i].Cells["colName"].Value).Trim();
				// An emptied name keeps the name the waypoint had.
				if (name != string.Empty) { wp.Name = name; }
				wp.Address = Convert.ToString(dgvWaypoints.Rows[i].Cells["colAddress"].Value).Trim();
				wp.Description = Convert.ToString(dgvWaypoints.Rows[i].Cells["colDescription"].Value).Trim();
			}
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
