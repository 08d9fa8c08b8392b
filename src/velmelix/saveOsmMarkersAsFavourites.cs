namespace velmelix
{
	using System.Linq;
	using ValteLor;

	/// <summary>
	/// Saves the ticked OpenStreetMap objects found (MainForm.OsmMarkerList) as favourites. The first
	/// tooltip line is the name (else "OSM" and the id), the other lines the description.
	/// </summary>
	public class saveOsmMarkersAsFavourites : saveAsFavourites
	{
		public saveOsmMarkersAsFavourites()
		{
			Fill("Save OSM objects as favourites", "Ticked OpenStreetMap objects are saved",
				MainForm.OsmMarkerList.Select(marker => new Item
				{ Label = nameOf(marker), Position = marker.Position, Name = nameOf(marker), Description = descriptionOf(marker) }),
				"There are no OpenStreetMap objects on the map");
		}

		static string nameOf(OsmMarker p_marker)
		{
			string first = (p_marker.ToolTipText ?? "").Split('\n')[0].Trim();
			return first != string.Empty ? first : "OSM " + p_marker.OsmFeature.Id;
		}

		static string descriptionOf(OsmMarker p_marker)
		{
			string[] lines = (p_marker.ToolTipText ?? "").Split('\n');
			return string.Join("\n", lines, 1, lines.Length - 1).Trim();
		}
	}
}
