using System;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Asks name, address and description of a hybrid route waypoint. The results wpName,
	/// wpAddress and wpDescription start as the values passed in, so Cancel returns those.
	/// </summary>
	public partial class waypointNameHR : Form
	{
		public string wpName;
		public string wpAddress;
		public string wpDescription;

		public waypointNameHR(PointLatLng p_position, string p_name, string p_address, string p_description)
		{
			InitializeComponent();
			wpName = p_name;
			wpAddress = p_address;
			wpDescription = p_description;
			lblPosition.Text = general.PointLatLonString(p_position, " / ");
			txbName.Text = p_name;
			txbAddress.Text = p_address;
			txbDescription.Text = p_description;
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			// An emptied name keeps the name the waypoint had.
			if (txbName.Text.Trim() != string.Empty) { wpName = txbName.Text.Trim(); }
			wpAddress = txbAddress.Text.Trim();
			wpDescription = txbDescription.Text.Trim();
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
