/*
 * Plain data holder with no behaviour: an address text and two coordinate fields.
 */
namespace velmelix
{
	public class BingLocation
	{
		public string FormattedAddress;
		public double Lat;
		public double Lon;
	}
}
