/*
 * Holds one place's admin-area texts and coordinates; Position joins Lat and Lon into a
 * PointLatLng.
 */
using GMap.NET;

namespace velmelix
{
	public class MapquestLocation
	{
		public string AdminArea1;
		public string AdminArea3;
		public string AdminArea4;
		public string AdminArea5;
		public double Lat;
		public double Lon;

		public PointLatLng Position { get { return new PointLatLng(Lat, Lon); } }
	}
}
