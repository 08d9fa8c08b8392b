using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using GMap.NET;
using Newtonsoft.Json.Linq;

namespace velmelix
{
	/// <summary>
	/// openrouteservice directions (POST /v2/directions/{profile}/geojson, key in the Authorization header).
	/// </summary>
	public static class ORSRouting
	{
		/// <summary>
		/// The route through p_waypoints (A, the waypoints, B) for the profile ("foot-walking", "cycling-regular",
		/// "driving-car"); sets MainForm.RouteDistanceORS (km) and RouteDurationORS (s). An empty list on failure.
		/// </summary>
		public static async Task<List<PointLatLng>> GetORSRoute(List<PointLatLng> p_waypoints, string p_profile)
		{
			MainForm.RouteDistanceORS = 0;
			MainForm.RouteDurationORS = 0;
			List<PointLatLng> points = new List<PointLatLng>();
			if (string.IsNullOrEmpty(MainForm.KeyORSRouting))
			{
				ValteLor.infoBox.Display("You need a license key to use the openrouteservice routing service", "No license key found");
				return points;
			}
			if (p_waypoints == null || p_waypoints.Count < 2)
				return points;
			try
			{
				string body = "{\"coordinates\":[" + string.Join(",", p_waypoints.Select(LonLat)) + "],\"units\":\"m\"}";
				JObject o = await Post("https://api.openrouteservice.org/v2/directions/" + p_profile + "/geojson", body);
				JToken feature = o["features"][0];
				foreach (JToken c in feature["geometry"]["coordinates"])
					points.Add(new PointLatLng((double)c[1], (double)c[0]));
				// a route of one point (A on B) has no summary values
				MainForm.RouteDistanceORS = ((double?)feature.SelectToken("properties.summary.distance") ?? 0) / 1000;
				MainForm.RouteDurationORS = (int)Math.Round((double?)feature.SelectToken("properties.summary.duration") ?? 0);
			}
			catch (Exception ex)
			{
				ValteLor.infoBox.Display("ORS route cannot be calculated: " + ex.Message, "Error while calculating route");
			}
			return points;
		}

		/// <summary>"[lon,lat]" as openrouteservice writes a position.</summary>
		public static string LonLat(PointLatLng p_point)
		{
			return "[" + p_point.Lng.ToString(CultureInfo.InvariantCulture) + "," + p_point.Lat.ToString(CultureInfo.InvariantCulture) + "]";
		}

		/// <summary>
		/// Posts a JSON request to openrouteservice with the key, and returns the JSON answer. An error answer
		/// throws with openrouteservice's own message (error.message).
		/// </summary>
		public static async Task<JObject> Post(string p_url, string p_json)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(InternetConnection.ServiceUrl(p_url));
			request.Method = "POST";
			request.ContentType = "application/json; charset=utf-8";
			request.Accept = "application/json, application/geo+json";
			request.Headers["Authorization"] = MainForm.KeyORSRouting;
			byte[] data = Encoding.UTF8.GetBytes(p_json);
			using (Stream s = await request.GetRequestStreamAsync())
				s.Write(data, 0, data.Length);
			try
			{
				using (WebResponse response = await request.GetResponseAsync())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					return JObject.Parse(await reader.ReadToEndAsync());
			}
			catch (WebException ex) when (ex.Response != null)
			{
				string text = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
				string message = null;
				try { message = (string)JObject.Parse(text).SelectToken("error.message") ?? (string)JObject.Parse(text).SelectToken("error"); } catch { }
				throw new Exception(message ?? ex.Message);
			}
		}
	}
}
