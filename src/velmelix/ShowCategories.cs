namespace velmelix
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// Chooses which categories show on the map (ca_show). A favourite in several categories
	/// shows while one of them is ticked. OK reads the favourites onto the map again.
	/// </summary>
	public partial class ShowCategories : Form
	{
		DataTable dtCats;

		public ShowCategories()
		{
			InitializeComponent();
			dtCats = editCategories.readCategories();
			foreach (DataRow dr in dtCats.Rows)
				clbCategories.Items.Add(dr["ca_name"] + " (" + dr["favs"] + ")", dr["ca_show"] == DBNull.Value || Convert.ToInt32(dr["ca_show"]) == 1);
		}

		void BtnAllClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbCategories.Items.Count; i++) clbCategories.SetItemChecked(i, true);
		}

		void BtnNoneClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbCategories.Items.Count; i++) clbCategories.SetItemChecked(i, false);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbCategories.Items.Count; i++)
				editCategories.scalar("UPDATE categories SET ca_show = @p0 WHERE ca_id = @p1;", clbCategories.GetItemChecked(i) ? 1 : 0, dtCats.Rows[i]["ca_id"]);
			db_manage.readFavourites(1, 0, -1);
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
