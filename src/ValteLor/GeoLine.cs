using System.Collections.Generic;
using GMap.NET;

namespace ValteLor
{
	/// <summary>
	/// A plain line on the map: an OSM way or relation, a map object, the anchor line.
	/// </summary>
	public class GeoLine : GeoRoute
	{
		public GeoLine(List<PointLatLng> p_points, string p_name) : base(p_points, p_name)
		{
			Description = "";
		}
	}
}
