namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using ValteLor;

	/// <summary>
	/// Saves the ticked OpenStreetMap objects found (MainForm.OsmMarkerList) as favourites in one
	/// category, which is made when it does not exist. The first tooltip line is the name (else
	/// "OSM" and the id), the other lines the description. One already saved is skipped.
	/// </summary>
	public partial class saveOsmMarkersAsFavourites : Form
	{
		List<OsmMarker> markers = new List<OsmMarker>();

		public saveOsmMarkersAsFavourites()
		{
			InitializeComponent();
			foreach (OsmMarker marker in MainForm.OsmMarkerList)
			{
				markers.Add(marker);
				clbItems.Items.Add(nameOf(marker), true);
			}
			editCategories.fillCategoryCombo(cmbCategory);
			btnSave.Enabled = markers.Count > 0;
			if (markers.Count == 0) lblResult.Text = "There are no OpenStreetMap objects on the map";
		}

		static string nameOf(OsmMarker p_marker)
		{
			string first = (p_marker.ToolTipText ?? "").Split('\n')[0].Trim();
			return first != string.Empty ? first : "OSM " + p_marker.OsmFeature.Id;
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
				OsmMarker marker = markers[i];
				string[] lines = (marker.ToolTipText ?? "").Split('\n');
				string description = string.Join("\n", lines, 1, lines.Length - 1).Trim();
				if (editFavourite.saveAsFavourite(marker.Position, nameOf(marker), "", description, "", caId)) saved++;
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
