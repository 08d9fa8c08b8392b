namespace velmelix
{
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.Drawing;
	using System.Windows.Forms;
	using ValteLor;

	/// <summary>
	/// Adds, changes and deletes favourite categories: name, colour, icon file and whether the
	/// category shows on the map. Also holds the small database helpers the favourites forms share;
	/// their values go in as parameters @p0, @p1, ...
	/// </summary>
	public partial class editCategories : Form
	{
		DataTable dtCats;
		int selectedId;

		public editCategories()
		{
			InitializeComponent();
			fillList(0);
			if (lstCategories.Items.Count == 0) BtnNewClick(null, null);
		}

		public static DataTable query(string p_sql, params object[] p_values)
		{
			DataTable dt = new DataTable();
			SQLiteDataAdapter da = new SQLiteDataAdapter(command(p_sql, db_manage.cnLookup, p_values));
			if (db_manage.cnLookup.State != ConnectionState.Open) db_manage.cnLookup.Open();
			da.Fill(dt);
			db_manage.cnLookup.Close();
			return dt;
		}

		/// <summary>
		/// Runs on cnVelmelix and gives the first column of the first row (null when none), so an
		/// INSERT followed by "SELECT last_insert_rowid();" gives the new id.
		/// </summary>
		public static object scalar(string p_sql, params object[] p_values)
		{
			SQLiteCommand cmd = command(p_sql, db_manage.cnVelmelix, p_values);
			if (db_manage.cnVelmelix.State != ConnectionState.Open) db_manage.cnVelmelix.Open();
			object result = cmd.ExecuteScalar();
			db_manage.cnVelmelix.Close();
			return result;
		}

		static SQLiteCommand command(string p_sql, SQLiteConnection p_cn, object[] p_values)
		{
			SQLiteCommand cmd = new SQLiteCommand(p_sql, p_cn);
			for (int i = 0; i < p_values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, p_values[i] ?? DBNull.Value);
			return cmd;
		}

		public static DataTable readCategories()
		{
			return query("SELECT ca_id, ca_name, ca_color, ca_icon_filename, ca_show, "
				+ "(SELECT COUNT(*) FROM x_ca_fa WHERE x_ca_fa_ca_id = ca_id) AS favs FROM categories ORDER BY ca_name COLLATE NOCASE;");
		}

		/// <summary>
		/// The id of the category of this name (case does not count); 0 when there is none and
		/// p_create is false, else a new shown red category is made.
		/// </summary>
		public static int categoryId(string p_name, bool p_create)
		{
			object id = scalar("SELECT ca_id FROM categories WHERE ca_name = @p0 COLLATE NOCASE;", p_name);
			if (id != null) return Convert.ToInt32(id);
			if (!p_create) return 0;
			return Convert.ToInt32(scalar("INSERT INTO categories (ca_name, ca_icon_filename, ca_color, ca_show) VALUES (@p0, '', '#ff0000', 1); SELECT last_insert_rowid();", p_name));
		}

		/// <summary>
		/// Fills a combobox with the category names, the first one chosen; with none "No category" is proposed.
		/// </summary>
		public static void fillCategoryCombo(ComboBox p_combo)
		{
			foreach (DataRow dr in readCategories().Rows) p_combo.Items.Add(dr["ca_name"].ToString());
			if (p_combo.Items.Count > 0) p_combo.SelectedIndex = 0;
			else p_combo.Text = "No category";
		}

		void fillList(int p_selectId)
		{
			dtCats = readCategories();
			lstCategories.Items.Clear();
			foreach (DataRow dr in dtCats.Rows)
			{
				lstCategories.Items.Add(dr["ca_name"] + " (" + dr["favs"] + ")");
				if (Convert.ToInt32(dr["ca_id"]) == p_selectId) lstCategories.SelectedIndex = lstCategories.Items.Count - 1;
			}
			if (lstCategories.SelectedIndex < 0 && lstCategories.Items.Count > 0) lstCategories.SelectedIndex = 0;
		}

		void LstCategoriesSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstCategories.SelectedIndex < 0) return;
			DataRow dr = dtCats.Rows[lstCategories.SelectedIndex];
			selectedId = Convert.ToInt32(dr["ca_id"]);
			txbName.Text = dr["ca_name"].ToString();
			pnlColor.BackColor = general.makeColorFromHTML(dr["ca_color"].ToString(), Color.Red);
			txbIcon.Text = dr["ca_icon_filename"].ToString();
			chkShow.Checked = dr["ca_show"] == DBNull.Value || Convert.ToInt32(dr["ca_show"]) == 1;
		}

		void BtnNewClick(object sender, EventArgs e)
		{
			lstCategories.ClearSelected();
			selectedId = 0;
			txbName.Text = "";
			pnlColor.BackColor = Color.Red;
			txbIcon.Text = "";
			chkShow.Checked = true;
			txbName.Focus();
		}

		void PnlColorClick(object sender, EventArgs e)
		{
			RoColourPicker picker = new RoColourPicker(pnlColor.BackColor, true, MainForm.ShowHowToTips);
			if (picker.ShowDialog() == DialogResult.OK) pnlColor.BackColor = picker.NewFinalColor;
		}

		void BtnIconClick(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = MainForm.imagesFolder;
			ofd.Filter = "pictures|*.png;*.bmp;*.gif;*.jpg|all files|*.*";
			if (ofd.ShowDialog() == DialogResult.OK) txbIcon.Text = ofd.FileName;
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			string name = txbName.Text.Trim();
			if (name == string.Empty) { infoBox.Display("Please give the category a name", "No name"); return; }
			int sameName = categoryId(name, false);
			if (sameName != 0 && sameName != selectedId) { infoBox.Display("There is already a category '" + name + "'", "Name in use"); return; }
			string color = general.makeHtmlFromColor(pnlColor.BackColor, false).ToLower();
			int show = chkShow.Checked ? 1 : 0;
			if (selectedId == 0)
				selectedId = Convert.ToInt32(scalar("INSERT INTO categories (ca_name, ca_color, ca_icon_filename, ca_show) VALUES (@p0, @p1, @p2, @p3); SELECT last_insert_rowid();",
					name, color, txbIcon.Text, show));
			else
				scalar("UPDATE categories SET ca_name = @p0, ca_color = @p1, ca_icon_filename = @p2, ca_show = @p3 WHERE ca_id = @p4;",
					name, color, txbIcon.Text, show, selectedId);
			fillList(selectedId);
			db_manage.readFavourites(1, 0, -1);
		}

		/// <summary>
		/// Favourites that are only in this category are deleted with it (Yes) or kept in
		/// "No category" (No); favourites also in another category just lose this one.
		/// </summary>
		void BtnDeleteClick(object sender, EventArgs e)
		{
			if (selectedId == 0) return;
			DataTable only = query("SELECT x_ca_fa_fa_id FROM x_ca_fa WHERE x_ca_fa_ca_id = @p0 AND x_ca_fa_fa_id NOT IN "
				+ "(SELECT x_ca_fa_fa_id FROM x_ca_fa WHERE x_ca_fa_ca_id <> @p0);", selectedId);
			DialogResult answer = DialogResult.No;
			if (only.Rows.Count > 0)
			{
				answer = infoBox.Display("Also delete the " + only.Rows.Count + " favourite(s) that are only in '" + txbName.Text + "'?\n"
					+ "No keeps them in 'No category'.", "Delete category", "Yes", "No", "Cancel", 2);
				if (answer == DialogResult.Cancel) return;
			}
			else if (infoBox.Display("Delete the category '" + txbName.Text + "'?", "Delete category", "Yes", "No", 2) != DialogResult.Yes) return;

			scalar("DELETE FROM x_ca_fa WHERE x_ca_fa_ca_id = @p0; DELETE FROM categories WHERE ca_id = @p0;", selectedId);
			if (only.Rows.Count > 0)
			{
				int noCat = answer == DialogResult.No ? categoryId("No category", true) : 0;
				foreach (DataRow dr in only.Rows)
				{
					int faId = Convert.ToInt32(dr[0]);
					if (answer == DialogResult.Yes) db_manage.deleteFavourite(faId, true);
					else scalar("INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (@p0, @p1);", noCat, faId);
				}
				MainForm.favCollectionChanged = true;
			}
			selectedId = 0;
			fillList(0);
			if (lstCategories.Items.Count == 0) BtnNewClick(null, null);
			db_manage.readFavourites(1, 0, -1);
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
