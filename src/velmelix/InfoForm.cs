namespace velmelix
{
	using System.Windows.Forms;

	/// <summary>
	/// Shows a rich-text note file, read only.
	/// </summary>
	public partial class InfoForm : Form
	{
		public InfoForm(string p_file)
		{
			InitializeComponent();
			rtbInfo.LoadFile(p_file);
		}
	}
}
