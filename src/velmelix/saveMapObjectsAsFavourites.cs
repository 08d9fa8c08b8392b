namespace velmelix
{
	using System.Linq;
	using GMap.NET;

	/// <summary>
	/// Saves the ticked map objects (MainForm.MapObjectList) as favourites. A favourite goes where
	/// the object's name label is, else to its centre.
	/// </summary>
	public class saveMapObjectsAsFavourites : saveAsFavourites
	{
		public saveMapObjectsAsFavourites()
		{
			Fill("Save map objects as favourites", "Ticked map objects are saved",
				MainForm.MapObjectList.Select(mo => new Item
				{
					Label = mo.Name + " (" + mo.Type + ")",
					Position = mo.LabelPosition != PointLatLng.Empty ? mo.LabelPosition : mo.CenterPosition,
					Name = mo.Name, Description = mo.Description
				}),
				"There are no map objects");
		}
	}
}
