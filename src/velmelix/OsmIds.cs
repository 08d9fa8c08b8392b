namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;

	/// <summary>
	/// Finds an OpenStreetMap node, way or relation by its id through the Overpass API, draws it on
	/// the OSM overlays and centres the map on it. Each object found stays in the list.
	/// </summary>
	public partial class OsmIds : Form
	{
		public dlgShowWait showMessage;
		public dlgMapPositon locatePlace;
		readonly Dictionary<string, string> tags = new Dictionary<string, string>();

		public OsmIds()
		{
			InitializeComponent();
			cmbType.Items.AddRange(new object[] { "node", "way", "relation" });
			cmbType.SelectedIndex = 1;
		}

		void btnFind_Click(object sender, EventArgs e)
		{
			long id;
			if (!long.TryParse(txbId.Text.Trim(), out id) || id <= 0)
			{
				showMessage("An OSM id is a whole number above 0", 3000);
				return;
			}
			string key = cmbType.Text + "/" + id;
			if (lvwFound.Items[key] != null)
			{
				SelectMarkerInList(key);
				return;
			}
			List<XmlElement> found;
			try
			{
				found = OsmData.Query("[out:xml][timeout:25];" + cmbType.Text + "(" + id + ");out geom;");
			}
			catch (Exception ex)
			{
				showMessage("Overpass: " + ex.Message, 4000);
				return;
			}
			if (found.Count == 0)
			{
				showMessage("No " + cmbType.Text + " with id " + id + " found", 3000);
				return;
			}
			ListViewItem item = new ListViewItem(new string[] { OsmData.Name(found[0]), key });
			item.Name = key;
			item.Tag = OsmData.Draw(found[0]);
			tags[key] = OsmData.Tags(found[0]);
			lvwFound.Items.Add(item);
			SelectMarkerInList(key);
		}

		void lvwFound_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvwFound.SelectedItems.Count == 0) return;
			ListViewItem item = lvwFound.SelectedItems[0];
			txbTags.Text = tags[item.Name];
			OsmData.Accentuate((PointLatLng)item.Tag);
			locatePlace((PointLatLng)item.Tag, 16, true);
		}

		/// <summary>Selects the object with this "type/id" in the list, when it is there.</summary>
		public void SelectMarkerInList(string p_id)
		{
			ListViewItem item = lvwFound.Items[p_id];
			if (item == null) return;
			lvwFound.SelectedItems.Clear();
			item.Selected = true;
			item.EnsureVisible();
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
