namespace velmelix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Drops down the map bookmarks (MainForm.BookmarkList, sorted by name); a click on one moves
	/// the map there through gotoBookmark and closes the list.
	/// </summary>
	public partial class selectBookmark : Form
	{
		public dlgMapPositon gotoBookmark;

		// A bookmark marks a place, so the map shows at least a town's surroundings there.
		const double bookmarkZoom = 12;

		public selectBookmark()
		{
			InitializeComponent();
			foreach (Bookmark bm in MainForm.BookmarkList)
			{
				lstBookmarks.Items.Add(bm.Name);
			}
		}

		void LstBookmarksClick(object sender, EventArgs e)
		{
			if (lstBookmarks.SelectedIndex < 0) return;
			gotoBookmark(MainForm.BookmarkList[lstBookmarks.SelectedIndex].Position, bookmarkZoom, true);
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
