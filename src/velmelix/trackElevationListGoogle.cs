using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using GMap.NET;
using Newtonsoft.Json.Linq;

namespace velmelix
{
	/// <summary>
	/// Elevations of a track's points from the Google Elevation API.
	/// </summary>
	public class trackElevationListGoogle
	{
		private const string apiKey = "YOUR_GOOGLE_API_KEY";
		// The service takes at most 512 locations in one request, and a URL of at most 16384
		// characters: 256 points of 6 decimals stay well inside both.
		private const int batchSize = 256;

		public trackElevationListGoogle()
		{
		}

		/// <summary>
		/// One elevation (m) per trackpoint, in their order. The list stops short at the first
		/// request that fails, so that the caller sees the count differ from the track's.
		/// </summary>
		public List<double> getElevationList(Track p_track)
		{
			return getElevations(p_track.TrackPoints.Select(tp => tp.Position).ToList());
		}

		internal static List<double> getElevations(List<PointLatLng> p_points)
		{
			List<double> elevations = new List<double>();
			for (int start = 0; start < p_points.Count; start += batchSize)
			{
				string locations = string.Join("|", p_points.Skip(start).Take(batchSize)
					.Select(p => string.Format(CultureInfo.InvariantCulture, "{0:0.######},{1:0.######}", p.Lat, p.Lng)));
				string url = "https://maps.googleapis.com/maps/api/elevation/json?locations=" + locations + "&key=" + apiKey;
				try
				{
					WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(url));
					JObject answer;
					using (WebResponse response = request.GetResponse())
					using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					{
						answer = JObject.Parse(reader.ReadToEnd());
					}
					// Other states: INVALID_REQUEST, OVER_QUERY_LIMIT, REQUEST_DENIED, UNKNOWN_ERROR.
					if ((string)answer["status"] != "OK")
					{
						break;
					}
					foreach (JToken result in answer["results"])
					{
						elevations.Add((double)result["elevation"]);
					}
				}
				catch
				{
					break;
				}
			}
			return elevations;
		}
	}
}
