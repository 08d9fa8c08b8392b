namespace velmelix
{
	using System.Linq;

	/// <summary>
	/// Saves the ticked POIs of the place search (ovlGooglePlaces) as favourites.
	/// </summary>
	public class savePoisAsFavourites : saveAsFavourites
	{
		public savePoisAsFavourites()
		{
			Fill("Save POIs as favourites", "Ticked POIs are saved",
				MainForm.ovlGooglePlaces.Markers.Cast<Favourite>().Select(poi => new Item
				{ Label = poi.Name, Position = poi.Position, Name = poi.Name, Address = poi.Address, Description = poi.Description }),
				"There are no POIs on the map");
		}
	}
}
