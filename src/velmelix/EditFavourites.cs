/*
 * Loads the favourites table into an editable grid, writes changed rows back with one UPDATE per
 * row, deletes the selected rows by id, and hands a chosen row's position to the caller's gotoFav.
 * fillGrid reloads the DataTable; it runs at construction and after each delete. After a save that
 * wrote rows, or after any delete, MainForm.favCollectionChanged is set and
 * db_manage.readFavourites is called.
 */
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
		/// <summary>
		/// The opener sets this. While it is null, Go to and double click do nothing.
		/// </summary>
		public dlgMapPositon gotoFav;
		DataTable dtFavs;

		public EditFavourites()
		{
			InitializeComponent();
			fillGrid();
		}

		void fillGrid()
		{
			// The column aliases are the names the handlers index rows by, so a renamed alias must
			// be renamed there too. Names sort ignoring case.
			dtFavs = editCategories.query("SELECT fa_id AS Id, fa_name AS Name, fa_address AS Address, fa_description AS Description, fa_link AS Link, "
				+ "fa_elevation AS Elevation, fa_latitude AS Latitude, fa_longitude AS Longitude FROM favourites ORDER BY fa_name COLLATE NOCASE;");
			// Read only, so no edit can change which row an UPDATE targets.
			dtFavs.Columns["Id"].ReadOnly = true;
			dgvFavourites.DataSource = dtFavs;
			lblCount.Text = dtFavs.Rows.Count + " favourites";
		}

		void BtnGotoClick(object sender, EventArgs e)
		{
			if (dgvFavourites.CurrentRow == null || gotoFav == null) return;
			DataRowView row = (DataRowView)dgvFavourites.CurrentRow.DataBoundItem;
			gotoFav(new PointLatLng(Convert.ToDouble(row["Latitude"]), Convert.ToDouble(row["Longitude"])), 15, true);
		}

		void DgvFavouritesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the column header, and a double click there is ignored.
			if (e.RowIndex >= 0) BtnGotoClick(null, null);
		}

		/// <summary>
		/// Stores the changed rows. A row without a name or position is refused as a whole.
		/// </summary>
		void BtnSaveClick(object sender, EventArgs e)
		{
			// Both commits are needed so that the cell still being typed in counts as Modified
			// before the loops read RowState.
			dgvFavourites.EndEdit();
			BindingContext[dtFavs].EndCurrentEdit();
			int saved = 0;
			foreach (DataRow dr in dtFavs.Rows)
			{
				if (dr.RowState != DataRowState.Modified) continue;
				// Every modified row is checked before any write, so one incomplete row stops the
				// whole save and nothing is written.
				if (dr["Name"].ToString().Trim() == string.Empty || dr["Latitude"] == DBNull.Value || dr["Longitude"] == DBNull.Value)
				{
					infoBox.Display("A favourite needs a name, a latitude and a longitude", "Not saved");
					return;
				}
			}
			foreach (DataRow dr in dtFavs.Rows)
			{
				if (dr.RowState != DataRowState.Modified) continue;
				editCategories.scalar("UPDATE favourites SET fa_name = @p0, fa_address = @p1, fa_description = @p2, fa_link = @p3, fa_elevation = @p4, "
					+ "fa_latitude = @p5, fa_longitude = @p6 WHERE fa_id = @p7;", dr["Name"].ToString().Trim(), dr["Address"], dr["Description"],
					dr["Link"], dr["Elevation"], dr["Latitude"], dr["Longitude"], dr["Id"]);
				saved++;
			}
			// AcceptChanges resets each RowState to Unchanged, so the next Save does not write
			// these rows again.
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
				db_manage.deleteFavourite(Convert.ToInt32(((DataRowView)row.DataBoundItem)["Id"]), true);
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
