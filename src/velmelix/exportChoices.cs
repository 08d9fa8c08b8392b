namespace velmelix
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Asks what to do when the export file already exists. choice: "ovr" overwrite it, "gen" write
	/// to a new name beside it, "cha" (also when the window is closed otherwise) export nothing.
	/// </summary>
	public partial class exportChoices : Form
	{
		public string choice = "cha";

		// p_type names what is exported ("mapObjects"); the map-object export passes false as p_flag
		// and no choice depends on it.
		public exportChoices(string p_file, string p_type, bool p_flag)
		{
			InitializeComponent();
			lblQuestion.Text = "The file " + Path.GetFileName(p_file) + " already exists." + Environment.NewLine + "Where shall the " + (p_type == "mapObjects" ? "map objects" : p_type) + " go?";
		}

		void btnOverwrite_Click(object sender, EventArgs e)
		{
			choice = "ovr";
			Close();
		}

		void btnNewName_Click(object sender, EventArgs e)
		{
			choice = "gen";
			Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			choice = "cha";
			Close();
		}
	}
}
