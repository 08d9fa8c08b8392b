namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// Finds the streets of an area through the Overpass API: the named highways (whose name holds
	/// the text, when one is given), one row per street name with all its ways drawn on
	/// ovlOsmWays. Choosing a street centres and zooms the map on it.
	/// </summary>
	public partial class OsmStreets : Form
	{
		public dlgShowWait showMessage;
		public dlgMapPositon locatePlace;
		public Action<double> zoomMap;
		public Action<string> zoomFitMap;
		readonly RectLatLng area;
		// Each way ("way/id") and the street row it belongs to.
		readonly Dictionary<string, ListViewItem> rowOfWay = new Dictionary<string, ListViewItem>();

		// p_mode "addr": the streets that addresses name, i.e. named highways.
		public OsmStreets(string p_mode, RectLatLng p_area)
		{
			InitializeComponent();
			area = p_area;
		}

		void btnSearch_Click(object sender, EventArgs e)
		{
			string text = txbStreet.Text.Trim().Replace("\"", "");
			List<XmlElement> found;
			try
			{
				found = OsmData.Query("[out:xml][timeout:25];way[\"highway\"][\"name\"" + (text == "" ? "" : "~\"" + text + "\",i") + "](" + OsmData.BoundingBox(area) + ");out geom;");
			}
			catch (Exception ex)
			{
				showMessage("Overpass: " + ex.Message, 4000);
				return;
			}
			OsmData.Clear();
			rowOfWay.Clear();
			lvwStreets.Items.Clear();
			Dictionary<string, List<PointLatLng>> points = new Dictionary<string, List<PointLatLng>>();
			Dictionary<string, double> length = new Dictionary<string, double>();
			foreach (XmlElement way in found)
			{
				string name = OsmData.Tag(way, "name");
				OsmData.Draw(way);
				if (!points.ContainsKey(name))
				{
					points[name] = new List<PointLatLng>();
					length[name] = 0;
					ListViewItem row = new ListViewItem(new string[] { name, "" });
					row.Name = name;
					lvwStreets.Items.Add(row);
				}
				List<PointLatLng> wayPoints = OsmData.Points(way);
				points[name].AddRange(wayPoints);
				length[name] += new GeoLine(wayPoints, name).Distance;
				rowOfWay[OsmData.Key(way)] = lvwStreets.Items[name];
			}
			foreach (ListViewItem row in lvwStreets.Items)
			{
				row.SubItems[1].Text = geoTools.formattedLength(length[row.Name], "km", 2, false);
				row.Tag = OsmData.Middle(points[row.Name]);
			}
			lvwStreets.Sort();
			lblCount.Text = lvwStreets.Items.Count + " streets";
			if (found.Count == 0)
				showMessage("No streets found here", 3000);
			else
				zoomFitMap(MainForm.ovlOsmWays.Id);
		}

		void lvwStreets_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvwStreets.SelectedItems.Count == 0) return;
			PointLatLng middle = (PointLatLng)lvwStreets.SelectedItems[0].Tag;
			OsmData.Accentuate(middle);
			locatePlace(middle, 0, true);
			zoomMap(17);
		}

		/// <summary>Selects the street of the way with this "type/id", when it is listed.</summary>
		public void SelectMarkerInList(string p_id)
		{
			ListViewItem row;
			if (!rowOfWay.TryGetValue(p_id, out row)) return;
			lvwStreets.SelectedItems.Clear();
			row.Selected = true;
			row.EnsureVisible();
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
