using System;
using System.Globalization;
using System.IO;
using System.Net;
using GMap.NET;
using Newtonsoft.Json.Linq;

namespace velmelix
{
	/// <summary>
	/// Where this computer's internet address is, from the IP location service ipinfo.io.
	/// </summary>
	public static class LocateIP
	{
		const string ipInfoUrl = "https://ipinfo.io/json";

		/// <summary>
		/// "location" gives the position as a boxed PointLatLng; any other item the answer's field
		/// of that name ("city", "country", "ip", ...). Null when the service cannot be reached or
		/// has no such item.
		/// </summary>
		public static object getGeoInfo(string p_item)
		{
			JObject answer;
			try
			{
				using (WebResponse response = WebRequest.Create(InternetConnection.ServiceUrl(ipInfoUrl)).GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					answer = JObject.Parse(reader.ReadToEnd());
				}
			}
			catch (Exception)
			{
				return null;
			}
			if (p_item != "location") return (string)answer[p_item];
			string[] loc = ((string)answer["loc"] ?? "").Split(',');
			if (loc.Length != 2) return null;
			return new PointLatLng(double.Parse(loc[0], CultureInfo.InvariantCulture), double.Parse(loc[1], CultureInfo.InvariantCulture));
		}
	}
}
