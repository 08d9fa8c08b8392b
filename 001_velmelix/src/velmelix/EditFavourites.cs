namespace velmelix
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// All favourites in a grid: cells are edited in place and stored by Save, Delete removes the
	/// selected rows, Go to (or a double click) centres the map on the favourite through gotoFav.
	/// </summary>
	public partial class EditFavourites : Form
	{
		public dlgMapPositon gotoFav;
		DataTable dtFavs;

		public EditFavourites()
		{
			InitializeComponent();
			fillGrid();
		}

		void fillGrid()
		{
			dtFavs = editCategories.query("SELECT fa_id, fa_name, fa_address, fa_description, fa_link, fa_elevation, fa_latitude, fa_longitude "
				+ "FROM favourites ORDER BY fa_name COLLATE NOCASE;");
			string[] headers = { "Id", "Name", "Address", "Description", "Link", "Elevation", "Latitude", "Longitude" };
			dgvFavourites.DataSource = dtFavs;
			foreach (DataGridViewColumn col in dgvFavourites.Columns) col.HeaderText = headers[col.Index];
			dgvFavourites.Columns[0].ReadOnly = true;
			lblCount.Text = dtFavs.Rows.Count + " favourites";
		}

		void BtnGotoClick(object sender, EventArgs e)
		{
			if (dgvFavourites.CurrentRow == null || gotoFav == null) return;
			DataRowView row = (DataRowView)dgvFavourites.CurrentRow.DataBoundItem;
			gotoFav(new PointLatLng(Convert.ToDouble(row["fa_latitude"]), Convert.ToDouble(row["fa_longitude"])), 15, true);
		}

		void DgvFavouritesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0) BtnGotoClick(null, null);
		}

		/// <summary>
		/// Stores the changed rows. A row without a name or position is refused as a whole.
		/// </summary>
		void BtnSaveClick(object sender, EventArgs e)
		{
			dgvFavourites.EndEdit();
			BindingContext[dtFavs].EndCurrentEdit();
			int saved = 0;
			foreach (DataRow dr in dtFavs.Rows)
			{
				if (dr.RowState != DataRowState.Modified) continue;
				if (dr["fa_name"].ToString().Trim() == string.Empty || dr["fa_latitude"] == DBNull.Value || dr["fa_longitude"] == DBNull.Value)
				{
					infoBox.Display("A favourite needs a name, a latitude and a longitude", "Not saved");
					return;
				}
			}
			foreach (DataRow dr in dtFavs.Rows)
			{
				if (dr.RowState != DataRowState.Modified) continue;
				editCategories.scalar("UPDATE favourites SET fa_name = @p0, fa_address = @p1, fa_description = @p2, fa_link = @p3, fa_elevation = @p4, "
					+ "fa_latitude = @p5, fa_longitude = @p6 WHERE fa_id = @p7;", dr["fa_name"].ToString().Trim(), dr["fa_address"], dr["fa_description"],
					dr["fa_link"], dr["fa_elevation"], dr["fa_latitude"], dr["fa_longitude"], dr["fa_id"]);
				saved++;
			}
			dtFavs.AcceptChanges();
			if (saved > 0)
			{
				MainForm.favCollectionChanged = true;
				db_manage.readFavourites(1, 0, -1);
			}
			lblCount.Text = saved + " saved, " + dtFavs.Rows.Count + " favourites";
		}

		void BtnDeleteClick(object sender, EventArgs e)
		{
			if (dgvFavourites.SelectedRows.Count == 0) return;
			if (infoBox.Display("Delete the " + dgvFavourites.SelectedRows.Count + " selected favourite(s)?", "Delete favourites", "Yes", "No", 2) != DialogResult.Yes) return;
			foreach (DataGridViewRow row in dgvFavourites.SelectedRows)
				db_manage.deleteFavourite(Convert.ToInt32(((DataRowView)row.DataBoundItem)["fa_id"]), true);
			MainForm.favCollectionChanged = true;
			db_manage.readFavourites(1, 0, -1);
			fillGrid();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
