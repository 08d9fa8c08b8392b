namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// Saves the ticked POIs of the place search (ovlGooglePlaces) as favourites in one category,
	/// which is made when it does not exist. A POI already saved as favourite is skipped.
	/// </summary>
	public partial class savePoisAsFavourites : Form
	{
		List<Favourite> pois = new List<Favourite>();

		public savePoisAsFavourites()
		{
			InitializeComponent();
			foreach (Favourite poi in MainForm.ovlGooglePlaces.Markers)
			{
				pois.Add(poi);
				clbItems.Items.Add(poi.Name, true);
			}
			editCategories.fillCategoryCombo(cmbCategory);
			btnSave.Enabled = pois.Count > 0;
			if (pois.Count == 0) lblResult.Text = "There are no POIs on the map";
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
				Favourite poi = pois[i];
				if (editFavourite.saveAsFavourite(poi.Position, poi.Name, poi.Address, poi.Description, "", caId)) saved++;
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
