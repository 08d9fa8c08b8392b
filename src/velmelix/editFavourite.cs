/*
 * Collects a favourite's fields in a dialog and writes them to the favourites table and its
 * category links on OK. A new favourite keeps favId at 0 until BtnOkClick inserts it through
 * insertFavourite. An existing one is loaded by the fa_id in its marker's Tag and is updated in
 * place. Both paths go through setCategories, which replaces every link of the favourite, and then
 * a separate UPDATE for the weather flag. The static insertFavourite and saveAsFavourite can also
 * be called without opening the dialog.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// A new favourite (position and defaults from the caller) or an existing one (its marker's
	/// Tag is its fa_id): name, address, description, link, elevation, position, categories and
	/// weather report. OK stores it and reads the favourites onto the map again.
	/// </summary>
	public partial class editFavourite : Form
	{
		/// <summary>
		/// Optional callback set by the caller; when it is null, saving shows no message.
		/// </summary>
		public dlgShowWait showMessage;
		/// <summary>
		/// Zero marks a favourite not yet stored; BtnOkClick tests it to choose between INSERT and
		/// UPDATE.
		/// </summary>
		int favId;
		/// <summary>
		/// Rows are in the same order as the items of clbCategories, so an item index is also a row
		/// index here.
		/// </summary>
		DataTable dtCats;

		public editFavourite(PointLatLng p_position, string p_name, string p_address, string p_description)
		{
			InitializeComponent();
			Text = "New favourite";
			txbName.Text = p_name;
			txbAddress.Text = p_address;
			txbDescription.Text = p_description;
			showPosition(p_position);
			fillCategories(new List<int>());
		}

		public editFavourite(Favourite p_favourite)
		{
			InitializeComponent();
			Text = "Edit favourite";
			favId = Convert.ToInt32(p_favourite.Tag);
			DataTable dt = editCategories.query("SELECT * FROM favourites WHERE fa_id = @p0;", favId);
			List<int> cats = new List<int>();
			// When no row matches fa_id, the fields stay empty and no category is ticked.
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				txbName.Text = dr["fa_name"].ToString();
				txbAddress.Text = dr["fa_address"].ToString();
				txbDescription.Text = dr["fa_description"].ToString();
				txbLink.Text = dr["fa_link"].ToString();
				// Elevation is shown only when the column holds a double; otherwise the box stays
				// empty, and OK then stores null.
				if (dr["fa_elevation"] is double) txbElevation.Text = ((double)dr["fa_elevation"]).ToString(CultureInfo.InvariantCulture);
				// A null fa_weather counts as not in the report.
				chkWeather.Checked = dr["fa_weather"] != DBNull.Value && Convert.ToInt32(dr["fa_weather"]) == 1;
				foreach (DataRow x in editCategories.query("SELECT x_ca_fa_ca_id FROM x_ca_fa WHERE x_ca_fa_fa_id = @p0;", favId).Rows)
					cats.Add(Convert.ToInt32(x[0]));
			}
			showPosition(p_favourite.Position);
			fillCategories(cats);
		}

		void showPosition(PointLatLng p_position)
		{
			// Rounded to 7 decimals, so 52.123456789 is shown as 52.1234568.
			txbLatitude.Text = general.MakeWebStringFromDouble(Math.Round(p_position.Lat, 7));
			txbLongitude.Text = general.MakeWebStringFromDouble(Math.Round(p_position.Lng, 7));
		}

		void fillCategories(List<int> p_checked)
		{
			dtCats = editCategories.readCategories();
			// Items are added in row order with the given ids ticked, which keeps item index i
			// matched to dtCats.Rows[i].
			foreach (DataRow dr in dtCats.Rows)
				clbCategories.Items.Add(dr["ca_name"].ToString(), p_checked.Contains(Convert.ToInt32(dr["ca_id"])));
		}

		// A comma is taken as decimal point too.
		static bool readNumber(string p_text, out double p_value)
		{
			// For example, " 47,25 " is trimmed and becomes "47.25", which parses to 47.25 under
			// the invariant culture.
			return double.TryParse(p_text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out p_value);
		}

		/// <summary>
		/// Stores a new favourite in the given categories (in "No category" when none is given)
		/// and gives its fa_id. p_elevation null means unknown.
		/// </summary>
		public static int insertFavourite(PointLatLng p_position, string p_name, string p_address, string p_description, string p_link,
			object p_elevation, List<int> p_categoryIds)
		{
			// The same command runs the insert and then returns last_insert_rowid(), which becomes
			// the new fa_id. fa_weather starts at 0 and the entry date is today as yyyy-MM-dd.
			int id = Convert.ToInt32(editCategories.scalar("INSERT INTO favourites (fa_name, fa_address, fa_description, fa_link, fa_elevation, "
				+ "fa_latitude, fa_longitude, fa_entry_date_string, fa_weather) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 0); SELECT last_insert_rowid();",
				p_name, p_address, p_description, p_link, p_elevation, p_position.Lat, p_position.Lng, DateTime.Today.ToString("yyyy-MM-dd")));
			setCategories(id, p_categoryIds);
			return id;
		}

		/// <summary>
		/// Stores a favourite taken from another kind of map item, unless a favourite of the same
		/// name is already at that position (within about 10 cm); gives whether it was stored.
		/// </summary>
		public static bool saveAsFavourite(PointLatLng p_position, string p_name, string p_address, string p_description, string p_link, int p_categoryId)
		{
			object known = editCategories.scalar("SELECT fa_id FROM favourites WHERE fa_name = @p0 AND ABS(fa_latitude - @p1) < 0.000001 AND ABS(fa_longitude - @p2) < 0.000001;",
				p_name, p_position.Lat, p_position.Lng);
			// A non-null result means a matching row was found, so nothing is inserted.
			if (known != null) return false;
			insertFavourite(p_position, p_name, p_address, p_description, p_link, null, new List<int> { p_categoryId });
			return true;
		}

		static void setCategories(int p_favId, List<int> p_categoryIds)
		{
			// An empty list is replaced by the id of "No category", so the favourite is always
			// linked to at least one category.
			if (p_categoryIds.Count == 0) p_categoryIds = new List<int> { editCategories.categoryId("No category", true) };
			// All old links are deleted before the new ones are inserted, so the call replaces the
			// set instead of adding to it.
			editCategories.scalar("DELETE FROM x_ca_fa WHERE x_ca_fa_fa_id = @p0;", p_favId);
			foreach (int caId in p_categoryIds)
				editCategories.scalar("INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (@p0, @p1);", caId, p_favId);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			if (txbName.Text.Trim() == string.Empty) { infoBox.Display("Please give the favourite a name", "No name"); return; }
			double lat, lng, ele;
			// Both numbers must parse and lie in range; for example, latitude 91 or longitude -181
			// is rejected.
			if (!readNumber(txbLatitude.Text, out lat) || !readNumber(txbLongitude.Text, out lng) || Math.Abs(lat) > 90 || Math.Abs(lng) > 180)
			{
				infoBox.Display("Latitude (-90 to 90) and longitude (-180 to 180) must be numbers", "Position");
				return;
			}
			object elevation = null;
			// An empty box leaves elevation null, which is stored as unknown.
			if (txbElevation.Text.Trim() != string.Empty)
			{
				if (!readNumber(txbElevation.Text, out ele)) { infoBox.Display("The elevation must be a number of metres, or empty", "Elevation"); return; }
				elevation = ele;
			}
			List<int> cats = new List<int>();
			// CheckedIndices are item positions, which match the dtCats row order set in
			// fillCategories.
			foreach (int i in clbCategories.CheckedIndices) cats.Add(Convert.ToInt32(dtCats.Rows[i]["ca_id"]));
			PointLatLng pos = new PointLatLng(lat, lng);

			if (favId == 0)
				favId = insertFavourite(pos, txbName.Text.Trim(), txbAddress.Text, txbDescription.Text, txbLink.Text, elevation, cats);
			else
			{
				editCategories.scalar("UPDATE favourites SET fa_name = @p0, fa_address = @p1, fa_description = @p2, fa_link = @p3, fa_elevation = @p4, "
					+ "fa_latitude = @p5, fa_longitude = @p6 WHERE fa_id = @p7;",
					txbName.Text.Trim(), txbAddress.Text, txbDescription.Text, txbLink.Text, elevation, lat, lng, favId);
				setCategories(favId, cats);
			}
			// Runs for both new and edited favourites, because insertFavourite always writes 0 for
			// fa_weather.
			editCategories.scalar("UPDATE favourites SET fa_weather = @p0 WHERE fa_id = @p1;", chkWeather.Checked ? 1 : 0, favId);
			MainForm.favCollectionChanged = true;
			// Runs after all writes, so the reload sees the saved row.
			db_manage.readFavourites(1, 0, -1);
			if (showMessage != null) showMessage("Favourite '" + txbName.Text.Trim() + "' saved", 2000);
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
