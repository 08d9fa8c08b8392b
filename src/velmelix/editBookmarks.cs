/*
 * Lists MainForm.BookmarkList in the list box, so a list box index is also an index into that
 * list, which is how selected() finds its Bookmark. Rename and delete run SQL on cnVelmelix
 * through execute, which rereads the bookmarks, and fillList then rebuilds the box. Go there
 * passes the bookmark's position to gothere, which the creator must set before it is used.
 */
namespace velmelix
{
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.Windows.Forms;
	using ValteLor;

	/// <summary>
	/// Renames and deletes map bookmarks in the velmelix database, and moves the map to one
	/// through gothere. After each change MainForm.BookmarkList is read anew.
	/// </summary>
	public partial class editBookmarks : Form
	{
		public dlgMapPositon gothere;

		const double bookmarkZoom = 12;

		public editBookmarks()
		{
			InitializeComponent();
			fillList(0);
		}

		void fillList(int p_selectIndex)
		{
			lstBookmarks.Items.Clear();
			foreach (Bookmark bm in MainForm.BookmarkList)
			{
				lstBookmarks.Items.Add(bm.Name);
			}
			// Math.Min keeps the index in range: deleting the third of three bookmarks (index 2)
			// leaves two, so index 1 is chosen; with none left, -1 clears the selection and the
			// name box.
			lstBookmarks.SelectedIndex = Math.Min(p_selectIndex, lstBookmarks.Items.Count - 1);
			txbName.Text = lstBookmarks.SelectedIndex < 0 ? "" : MainForm.BookmarkList[lstBookmarks.SelectedIndex].Name;
		}

		Bookmark selected()
		{
			return lstBookmarks.SelectedIndex < 0 ? null : MainForm.BookmarkList[lstBookmarks.SelectedIndex];
		}

		void LstBookmarksSelectedIndexChanged(object sender, EventArgs e)
		{
			if (selected() != null) txbName.Text = selected().Name;
		}

		void BtnGoThereClick(object sender, EventArgs e)
		{
			if (selected() == null) return;
			gothere(selected().Position, bookmarkZoom, true);
		}

		void BtnRenameClick(object sender, EventArgs e)
		{
			Bookmark bm = selected();
			if (bm == null) return;
			if (txbName.Text.Trim() == string.Empty) { infoBox.Display("A bookmark needs a name", "Rename bookmark"); return; }
			SQLiteCommand cmd = new SQLiteCommand("UPDATE bookmarks SET bm_name = @name WHERE bm_id = @id;", db_manage.cnVelmelix);
			cmd.Parameters.AddWithValue("@name", txbName.Text.Trim());
			cmd.Parameters.AddWithValue("@id", bm.Id);
			execute(cmd);
			// The list is sorted by name, so the renamed bookmark is looked up again by its id.
			fillList(MainForm.BookmarkList.FindIndex(b => b.Id == bm.Id));
		}

		void BtnDeleteClick(object sender, EventArgs e)
		{
			Bookmark bm = selected();
			if (bm == null) return;
			SQLiteCommand cmd = new SQLiteCommand("DELETE FROM bookmarks WHERE bm_id = @id;", db_manage.cnVelmelix);
			cmd.Parameters.AddWithValue("@id", bm.Id);
			execute(cmd);
			// The box is not refilled yet, so SelectedIndex is still the deleted row's index, and
			// fillList clamps it.
			fillList(lstBookmarks.SelectedIndex);
		}

		static void execute(SQLiteCommand p_cmd)
		{
			if (p_cmd.Connection.State != ConnectionState.Open) p_cmd.Connection.Open();
			p_cmd.ExecuteNonQuery();
			p_cmd.Connection.Close();
			// The list is reread in name order, so its indexes match the box once fillList has
			// run.
			db_manage.readBookmarks();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
