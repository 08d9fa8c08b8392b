namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;

	/// <summary>
	/// Explores the OpenStreetMap features of an area through the Overpass API: every node, way and
	/// relation that has the chosen tag (optionally with a value matching the text) is listed and
	/// drawn on the OSM overlays. Choosing a row, or clicking the feature on the map
	/// (SelectMarkerInList), shows its tags and locates it.
	/// </summary>
	public partial class Overpass : Form
	{
		public dlgShowWait showMessage;
		public dlgMapPositon locatePlace;
		readonly RectLatLng area;
		readonly Dictionary<string, string> tags = new Dictionary<string, string>();

		// p_mode "osm": features of any kind (nodes, ways and relations).
		public Overpass(string p_mode, RectLatLng p_area)
		{
			InitializeComponent();
			area = p_area;
			cmbKey.Items.AddRange(new object[] { "name", "amenity", "shop", "tourism", "historic", "highway", "building", "railway" });
			cmbKey.SelectedIndex = 0;
		}

		void btnSearch_Click(object sender, EventArgs e)
		{
			string key = cmbKey.Text.Trim().Replace("\"", "");
			if (key == "") return;
			string filter = "[\"" + key + "\"" + (txbValue.Text.Trim() == "" ? "" : "~\"" + txbValue.Text.Trim().Replace("\"", "") + "\",i") + "]";
			string bbox = "(" + OsmData.BoundingBox(area) + ")";
			List<XmlElement> found;
			try
			{
				found = OsmData.Query("[out:xml][timeout:25];(node" + filter + bbox + ";way" + filter + bbox + ";relation" + filter + bbox + ";);out geom;");
			}
			catch (Exception ex)
			{
				showMessage("Overpass: " + ex.Message, 4000);
				return;
			}
			OsmData.Clear();
			tags.Clear();
			lvwFeatures.Items.Clear();
			txbTags.Text = "";
			foreach (XmlElement element in found)
			{
				PointLatLng position = OsmData.Draw(element);
				string kind = OsmData.Tag(element, key) == "" || key == "name" ? element.Name : OsmData.Tag(element, key);
				ListViewItem item = new ListViewItem(new string[] { OsmData.Name(element), kind });
				item.Name = OsmData.Key(element);
				item.Tag = position;
				lvwFeatures.Items.Add(item);
				tags[item.Name] = item.Name + Environment.NewLine + OsmData.Tags(element);
			}
			lblCount.Text = found.Count + " features";
			if (found.Count == 0) showMessage("No OpenStreetMap features with " + key + " found here", 3000);
		}

		void lvwFeatures_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvwFeatures.SelectedItems.Count == 0) return;
			ListViewItem item = lvwFeatures.SelectedItems[0];
			txbTags.Text = tags[item.Name];
			PointLatLng position = (PointLatLng)item.Tag;
			OsmData.Accentuate(position);
			locatePlace(position, 15, false);
		}

		/// <summary>Selects the feature with this "type/id" in the list, when it is there.</summary>
		public void SelectMarkerInList(string p_id)
		{
			ListViewItem item = lvwFeatures.Items[p_id];
			if (item == null) return;
			lvwFeatures.SelectedItems.Clear();
			item.Selected = true;
			item.EnsureVisible();
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
