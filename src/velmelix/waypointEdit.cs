using System;
using System.Drawing;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Name, address and description of a route waypoint. A new waypoint (context menu "Add / edit
	/// waypoint") joins MainForm.WaypointList and the waypoint overlay on OK; an existing one is
	/// changed in place. Cancel changes nothing.
	/// </summary>
	public partial class waypointEdit : Form
	{
		private readonly WayPoint waypoint;
		private readonly bool isNew;

		public waypointEdit(WayPoint p_waypoint, bool p_isNew)
		{
			InitializeComponent();
			waypoint = p_waypoint;
			isNew = p_isNew;
			Text = p_isNew ? "New waypoint" : "Edit waypoint";
			lblNumber.Text = "Waypoint " + p_waypoint.SequenceNr.ToString();
			lblPosition.Text = general.PointLatLonString(p_waypoint.Position, " / ");
			txbName.Text = p_waypoint.Name;
			txbAddress.Text = p_waypoint.Address;
			txbDescription.Text = p_waypoint.Description;
		}

		public waypointEdit(WayPoint p_waypoint) : this(p_waypoint, false)
		{
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			// An empty name falls back to the default name of the waypoint's number.
			string name = txbName.Text.Trim();
			waypoint.Name = name == string.Empty ? "Waypoint " + waypoint.SequenceNr.ToString() : name;
			waypoint.Address = txbAddress.Text.Trim();
			waypoint.Description = txbDescription.Text.Trim();
			waypoint.ToolTipText = waypoint.Name;
			if (isNew)
			{
				waypoint.ToolTip.Font = new Font("Arial", 9F, FontStyle.Regular);
				MainForm.WaypointList.Add(waypoint);
				MainForm.ovlWaypoints.Markers.Add(waypoint);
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
