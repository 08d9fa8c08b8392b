using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GMap.NET;
using Newtonsoft.Json.Linq;

namespace velmelix
{
	/// <summary>
	/// openrouteservice isochrones (POST /v2/isochrones/{profile}, key in the Authorization header).
	/// </summary>
	public static class ORSIsoline
	{
		/// <summary>
		/// The outline of the area reachable from p_position for the profile: p_mode "distance" (p_value in metres)
		/// or "time" (seconds). An empty list on failure.
		/// </summary>
		public static async Task<List<PointLatLng>> GetORSIsoline(PointLatLng p_position, string p_mode, string p_value, string p_transport)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			if (string.IsNullOrEmpty(MainForm.KeyORSRouting))
			{
				ValteLor.infoBox.Display("You need a license key to use the openrouteservice isoline service", "No license key found");
				return points;
			}
			try
			{
				string body = "{\"locations\":[" + ORSRouting.LonLat(p_position) + "],\"range\":[" + p_value + "],\"range_type\":\"" + p_mode + "\",\"units\":\"m\"}";
				JObject o = await ORSRouting.Post("https://api.openrouteservice.org/v2/isochrones/" + p_transport, body);
				// the outer ring of the first (smallest) area
				foreach (JToken c in o["features"][0]["geometry"]["coordinates"][0])
					points.Add(new PointLatLng((double)c[1], (double)c[0]));
			}
			catch (Exception ex)
			{
				ValteLor.infoBox.Display("ORS isoline cannot be calculated: " + ex.Message, "Error while calculating isoline");
			}
			return points;
		}
	}
}
