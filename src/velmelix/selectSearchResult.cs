namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using GMap.NET;

	/// <summary>
	/// Lists the places a search found, with their distance from where the map was; choosing one
	/// moves the map there. It stays open, so another can be chosen.
	/// </summary>
	public partial class selectSearchResult : Form
	{
		public dlgMapPositon locatePlace;
		readonly List<MapquestLocation> locations;

		public selectSearchResult(List<MapquestLocation> p_locations, PointLatLng p_position, string p_searchText, int p_top)
		{
			InitializeComponent();
			locations = p_locations;
			Text = p_searchText;
			Top = p_top;
			foreach (MapquestLocation l in locations)
			{
				string place = string.Join(", ", new string[] { l.AdminArea5, l.AdminArea4, l.AdminArea3, l.AdminArea1 }).Replace(", , ", ", ").Trim(',', ' ');
				double km = GMap.NET.MapProviders.GMapProviders.EmptyProvider.Projection.GetDistance(p_position, l.Position);
				lvwResults.Items.Add(new ListViewItem(new string[] { place, geoTools.formattedLength(km, "km", 0, false) }));
			}
		}

		void lvwResults_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvwResults.SelectedIndices.Count == 0) return;
			locatePlace(locations[lvwResults.SelectedIndices[0]].Position, 10, true);
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
