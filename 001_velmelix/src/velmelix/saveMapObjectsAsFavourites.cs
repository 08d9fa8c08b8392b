namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using GMap.NET;

	/// <summary>
	/// Saves the ticked map objects (MainForm.MapObjectList) as favourites in one category, which
	/// is made when it does not exist. A favourite goes where the object's name label is, else to
	/// its centre. One already saved is skipped.
	/// </summary>
	public partial class saveMapObjectsAsFavourites : Form
	{
		List<MapObject> objects = new List<MapObject>();

		public saveMapObjectsAsFavourites()
		{
			InitializeComponent();
			foreach (MapObject mo in MainForm.MapObjectList)
			{
				objects.Add(mo);
				clbItems.Items.Add(mo.Name + " (" + mo.Type + ")", true);
			}
			editCategories.fillCategoryCombo(cmbCategory);
			btnSave.Enabled = objects.Count > 0;
			if (objects.Count == 0) lblResult.Text = "There are no map objects";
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
				MapObject mo = objects[i];
				PointLatLng pos = mo.LabelPosition != PointLatLng.Empty ? mo.LabelPosition : mo.CenterPosition;
				if (editFavourite.saveAsFavourite(pos, mo.Name, "", mo.Description, "", caId)) saved++;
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
