/*
 * A search keeps its rows in dtFound and adds list entries in the same order, so a list index is
 * also a row index into dtFound. Selecting an entry reads that row's latitude and longitude.
 */
namespace velmelix
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using GMap.NET;

	/// <summary>
	/// Finds favourites whose name, address, description or category contains the search text
	/// (case does not count); choosing one in the list moves the map there through locateFavourite.
	/// </summary>
	public partial class searchFavourites : Form
	{
		public dlgMapPositon locateFavourite;
		DataTable dtFound;

		public searchFavourites()
		{
			InitializeComponent();
		}

		void BtnSearchClick(object sender, EventArgs e)
		{
			// The trimmed text, wrapped in % wildcards, is the single parameter for every LIKE, so
			// an empty text gives "%%", which matches any non-null value. Category names are
			// matched through the x_ca_fa link table.
			dtFound = editCategories.query("SELECT fa_id, fa_name, fa_address, fa_latitude, fa_longitude FROM favourites "
				+ "WHERE fa_name LIKE @p0 OR fa_address LIKE @p0 OR fa_description LIKE @p0 OR fa_id IN "
				+ "(SELECT x_ca_fa_fa_id FROM x_ca_fa JOIN categories ON ca_id = x_ca_fa_ca_id WHERE ca_name LIKE @p0) "
				+ "ORDER BY fa_name COLLATE NOCASE;", "%" + txbSearch.Text.Trim() + "%");
			// The selection handler returns while the index is -1, so clearing the list here does
			// not move the map.
			lstResults.Items.Clear();
			foreach (DataRow dr in dtFound.Rows)
				lstResults.Items.Add(dr["fa_address"].ToString() == string.Empty ? dr["fa_name"].ToString() : dr["fa_name"] + " - " + dr["fa_address"]);
			lblCount.Text = dtFound.Rows.Count + " found";
		}

		void TxbSearchKeyDown(object sender, KeyEventArgs e)
		{
			// SuppressKeyPress keeps the Enter key from reaching the text box after the search has
			// run.
			if (e.KeyCode == Keys.Enter) { BtnSearchClick(null, null); e.SuppressKeyPress = true; }
		}

		void LstResultsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstResults.SelectedIndex < 0 || locateFavourite == null) return;
			DataRow dr = dtFound.Rows[lstResults.SelectedIndex];
			locateFavourite(new PointLatLng(Convert.ToDouble(dr["fa_latitude"]), Convert.ToDouble(dr["fa_longitude"])), 15, true);
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
