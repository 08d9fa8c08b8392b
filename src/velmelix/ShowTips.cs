namespace velmelix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Chooses the lines a favourite's tooltip shows (the name always shows) and whether the
	/// tooltips show all the time. The caller reads the favourites again after the dialog.
	/// </summary>
	public partial class ShowTips : Form
	{
		public ShowTips()
		{
			InitializeComponent();
			MainForm m = MainForm.self;
			chkCategory.Checked = m.showFavTipCategory;
			chkAddress.Checked = m.showFavTipAddress;
			chkDescription.Checked = m.showFavTipDescription;
			chkLink.Checked = m.showFavTipLink;
			chkElevation.Checked = m.showFavTipElevation;
			chkLocation.Checked = m.showFavTipLocation;
			chkAlways.Checked = MainForm.showFavToolTips;
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			MainForm m = MainForm.self;
			m.showFavTipCategory = chkCategory.Checked;
			m.showFavTipAddress = chkAddress.Checked;
			m.showFavTipDescription = chkDescription.Checked;
			m.showFavTipLink = chkLink.Checked;
			m.showFavTipElevation = chkElevation.Checked;
			m.showFavTipLocation = chkLocation.Checked;
			MainForm.showFavToolTips = chkAlways.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
