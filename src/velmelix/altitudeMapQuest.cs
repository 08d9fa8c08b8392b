using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Elevation of one point from the MapQuest Elevation API (a profile of one point), with the
	/// MapQuest key of the routing settings.
	/// </summary>
	public static class altitudeMapQuest
	{
		/// <summary>
		/// The height in metres, or "not available" when the service has none (-32768), reports an
		/// error or refuses the key.
		/// </summary>
		public static string getAltitude(double p_lat, double p_lng)
		{
			string url = "https://www.mapquestapi.com/elevation/v1/profile?key=" + MainForm.KeyMapQuestRouting
				+ "&shapeFormat=raw&unit=m&latLngCollection=" + general.MakeWebStringFromDouble(p_lat) + "," + general.MakeWebStringFromDouble(p_lng);
			try
			{
				WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(url));
				request.Timeout = 10000;
				JObject answer;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					answer = JObject.Parse(reader.ReadToEnd());
				}
				if ((int)answer["info"]["statuscode"] != 0)
				{
					return "not available";
				}
				double height = (double)answer["elevationProfile"][0]["height"];
				return height == -32768 ? "not available" : general.MakeWebStringFromDouble(height);
			}
			catch
			{
				return "not available";
			}
		}
	}
}
