namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using GMap.NET;

	/// <summary>
	/// What savePoisAsFavourites, saveOsmMarkersAsFavourites and saveMapObjectsAsFavourites share:
	/// the ticked items are saved as favourites in one category, which is made when it does not
	/// exist. An item already saved as favourite is skipped.
	/// </summary>
	public partial class saveAsFavourites : Form
	{
		/// <summary>One item of the list and the favourite it becomes.</summary>
		protected class Item
		{
			public string Label, Name, Address = "", Description;
			public PointLatLng Position;
		}

		List<Item> items = new List<Item>();

		public saveAsFavourites()
		{
			InitializeComponent();
		}

		/// <summary>Titles the window and lists the items, all ticked; p_none is shown when there are none.</summary>
		protected void Fill(string p_title, string p_itemsText, IEnumerable<Item> p_items, string p_none)
		{
			Name = GetType().Name;
			Text = p_title;
			lblItems.Text = p_itemsText;
			foreach (Item item in p_items)
			{
				items.Add(item);
				clbItems.Items.Add(item.Label, true);
			}
			editCategories.fillCategoryCombo(cmbCategory);
			btnSave.Enabled = items.Count > 0;
			if (items.Count == 0) lblResult.Text = p_none;
		}

		void BtnAllClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbItems.Items.Count; i++) clbItems.SetItemChecked(i, true);
		}

		void BtnNoneClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbItems.Items.Count; i++) clbItems.SetItemChecked(i, false);
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			string category = cmbCategory.Text.Trim() == string.Empty ? "No category" : cmbCategory.Text.Trim();
			int caId = editCategories.categoryId(category, true);
			int saved = 0, known = 0;
			foreach (int i in clbItems.CheckedIndices)
			{
				Item item = items[i];
				if (editFavourite.saveAsFavourite(item.Position, item.Name, item.Address, item.Description, "", caId)) saved++;
				else known++;
			}
			MainForm.favCollectionChanged = true;
			db_manage.readFavourites(1, 0, -1);
			lblResult.Text = saved + " saved in '" + category + "'" + (known > 0 ? ", " + known + " were favourites already" : "");
			btnSave.Enabled = false;
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
