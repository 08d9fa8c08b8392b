/*
 * Holds one geocoded place: its formatted address and its coordinates.
 */
namespace velmelix
{
	public class GoogleLocation
	{
		public string FormattedAddress;
		public double Lat;
		public double Lon;
	}
}
