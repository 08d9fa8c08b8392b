namespace velmelix
{
	/// <summary>
	/// Street View metadata reply; field names are those of the JSON.
	/// </summary>
	public class StreetviewMetadata
	{
		public string status;
		public string date;
		public string copyright;
		public LatLng location;

		public class LatLng
		{
			public double lat;
			public double lng;
		}
	}
}
