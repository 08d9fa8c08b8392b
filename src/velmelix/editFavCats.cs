namespace velmelix
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// Puts favourites into a category and takes them out: choose the category, tick the
	/// favourites. Each tick is stored at once. A favourite always keeps a category: one taken
	/// out of its last goes to "No category", and leaves "No category" when it gets another.
	/// </summary>
	public partial class editFavCats : Form
	{
		DataTable dtCats;
		DataTable dtFavs;
		bool filling;

		public editFavCats()
		{
			InitializeComponent();
			dtCats = editCategories.readCategories();
			foreach (DataRow dr in dtCats.Rows) cmbCategory.Items.Add(dr["ca_name"].ToString());
			if (cmbCategory.Items.Count > 0) cmbCategory.SelectedIndex = 0;
		}

		int categoryIdShown()
		{
			return Convert.ToInt32(dtCats.Rows[cmbCategory.SelectedIndex]["ca_id"]);
		}

		void CmbCategorySelectedIndexChanged(object sender, EventArgs e)
		{
			dtFavs = editCategories.query("SELECT fa_id, fa_name, (SELECT COUNT(*) FROM x_ca_fa WHERE x_ca_fa_fa_id = fa_id AND x_ca_fa_ca_id = @p0) AS inCat "
				+ "FROM favourites ORDER BY fa_name COLLATE NOCASE;", categoryIdShown());
			filling = true;
			clbFavourites.Items.Clear();
			foreach (DataRow dr in dtFavs.Rows) clbFavourites.Items.Add(dr["fa_name"].ToString(), Convert.ToInt32(dr["inCat"]) > 0);
			filling = false;
		}

		void ClbFavouritesItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (filling) return;
			int caId = categoryIdShown();
			int faId = Convert.ToInt32(dtFavs.Rows[e.Index]["fa_id"]);
			int noCat = editCategories.categoryId("No category", false);
			if (e.NewValue == CheckState.Checked)
			{
				editCategories.scalar("INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (@p0, @p1);", caId, faId);
				if (noCat != 0 && noCat != caId) editCategories.scalar("DELETE FROM x_ca_fa WHERE x_ca_fa_ca_id = @p0 AND x_ca_fa_fa_id = @p1;", noCat, faId);
				return;
			}
			int others = Convert.ToInt32(editCategories.scalar("SELECT COUNT(*) FROM x_ca_fa WHERE x_ca_fa_fa_id = @p0 AND x_ca_fa_ca_id <> @p1;", faId, caId));
			if (others == 0 && caId == noCat)
			{
				e.NewValue = CheckState.Checked;
				lblInfo.Text = "A favourite keeps at least one category";
				return;
			}
			editCategories.scalar("DELETE FROM x_ca_fa WHERE x_ca_fa_ca_id = @p0 AND x_ca_fa_fa_id = @p1;", caId, faId);
			if (others == 0)
				editCategories.scalar("INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (@p0, @p1);", editCategories.categoryId("No category", true), faId);
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
