using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{
	/// <summary>
	/// A favourite place on the map; Tag holds its database id.
	/// </summary>
	public class Favourite : GMarkerGoogle
	{
		public string Name { get; set; } = "";
		public string Address { get; set; } = "";
		public string Description { get; set; } = "";

		public Favourite(PointLatLng p_position, GMarkerGoogleType p_type) : base(p_position, p_type)
		{
		}

		public Favourite(PointLatLng p_position, Bitmap p_bitmap) : base(p_position, p_bitmap)
		{
		}
	}
}
