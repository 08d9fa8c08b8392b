namespace velmelix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Asks the name of a new map bookmark, proposing the place name found for the point.
	/// BookmarkName is the trimmed name after OK; Cancel (or closing) leaves DialogResult Cancel.
	/// </summary>
	public partial class editBookmark : Form
	{
		public string BookmarkName = string.Empty;

		public editBookmark(string p_address)
		{
			InitializeComponent();
			txbName.Text = p_address;
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			BookmarkName = txbName.Text.Trim();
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
