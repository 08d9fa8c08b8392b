using System;
using System.Globalization;
using System.IO;
using System.Net;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Elevation of one point from the GeoNames SRTM3 service, which answers plain text metres.
	/// </summary>
	public static class altitude
	{
		private const string userName = "YOUR_GEONAMES_USERNAME";

		/// <summary>
		/// The metres as the service wrote them, or "not available" when it has no data there
		/// (-32768: sea, or north of 60° N and south of 56° S), answers with an error or cannot be
		/// reached.
		/// </summary>
		public static string getAltitude(double p_lat, double p_lng)
		{
			string url = "http://api.geonames.org/srtm3?lat=" + general.MakeWebStringFromDouble(p_lat) + "&lng="
				+ general.MakeWebStringFromDouble(p_lng) + "&username=" + userName;
			try
			{
				WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(url));
				request.Timeout = 10000;
				string answer;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					answer = reader.ReadToEnd().Trim();
				}
				double metres;
				if (!double.TryParse(answer, NumberStyles.Float, CultureInfo.InvariantCulture, out metres) || metres == -32768)
				{
					return "not available";
				}
				return answer;
			}
			catch
			{
				return "not available";
			}
		}
	}
}
