namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Windows.Forms;
	using GMap.NET;
	using Newtonsoft.Json.Linq;
	using ValteLor;

	/// <summary>
	/// The latest observations of the weather stations around a point, from the GeoNames weather
	/// service (METAR reports), nearest first. "Show on map" sets stationLocation to the chosen
	/// station. When no station answers, the form tells so and is disposed before it is shown.
	/// </summary>
	public partial class weather : Form
	{
		public PointLatLng stationLocation = PointLatLng.Empty;

		private const string userName = "YOUR_GEONAMES_USERNAME";
		// Stations are searched in a box of about this many km each way around the point.
		const double searchKm = 100;

		List<JToken> stations = new List<JToken>();

		public weather(PointLatLng p_weatherPos)
		{
			InitializeComponent();
			double dLat = searchKm / 111.2;
			double dLng = dLat / Math.Max(0.05, Math.Cos(p_weatherPos.Lat * Math.PI / 180));
			try
			{
				JObject answer = askGeoNames("weatherJSON?north=" + web(p_weatherPos.Lat + dLat) + "&south=" + web(p_weatherPos.Lat - dLat)
					+ "&east=" + web(p_weatherPos.Lng + dLng) + "&west=" + web(p_weatherPos.Lng - dLng) + "&maxRows=20");
				stations = answer["weatherObservations"].OrderBy(o => geoTools.geoDistance(p_weatherPos, position(o), "km")).ToList();
			}
			catch (Exception ex)
			{
				infoBox.Display("No weather information available:\n" + ex.Message, "No weather information");
				Dispose();
				return;
			}
			if (stations.Count == 0)
			{
				infoBox.Display("No weather station found within " + geoTools.formattedLength(searchKm, "km", 0) + " of this point", "No weather information");
				Dispose();
				return;
			}
			lblPosition.Text = "Weather stations near " + general.PointLatLonString(new PointLatLng(Math.Round(p_weatherPos.Lat, 5), Math.Round(p_weatherPos.Lng, 5)), ", ");
			foreach (JToken o in stations)
			{
				lvwStations.Items.Add(observationItem((string)o["ICAO"], o, p_weatherPos));
			}
			lvwStations.Items[0].Selected = true;
		}

		static string web(double p_value)
		{
			return general.MakeWebStringFromDouble(Math.Round(p_value, 4));
		}

		/// <summary>
		/// Asks a GeoNames web service (path and query, without the user name). A GeoNames error
		/// ({"status": {"message", "value"}}) is thrown as an exception with its message.
		/// </summary>
		internal static JObject askGeoNames(string p_serviceAndQuery)
		{
			string url = "http://api.geonames.org/" + p_serviceAndQuery + "&username=" + userName;
			WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(url));
			request.Timeout = 15000;
			JObject answer;
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				answer = JObject.Parse(reader.ReadToEnd());
			}
			if (answer["status"] != null) throw new Exception((string)answer["status"]["message"]);
			return answer;
		}

		internal static PointLatLng position(JToken p_observation)
		{
			return new PointLatLng((double)p_observation["lat"], (double)p_observation["lng"]);
		}

		/// <summary>
		/// A list row: p_first, then the station, its distance from p_from, the observation time
		/// (local), temperature, humidity, wind, clouds and air pressure. Temperatures and wind speeds
		/// follow MainForm.LengthUnit (°C and km/h, or °F and mph); GeoNames gives °C and knots.
		/// </summary>
		internal static ListViewItem observationItem(string p_first, JToken p_observation, PointLatLng p_from)
		{
			bool metric = MainForm.LengthUnit != "imperial";
			double celsius = double.Parse((string)p_observation["temperature"], CultureInfo.InvariantCulture);
			double knots = double.Parse((string)p_observation["windSpeed"], CultureInfo.InvariantCulture);
			DateTime observed = DateTime.SpecifyKind(DateTime.ParseExact((string)p_observation["datetime"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), DateTimeKind.Utc);
			string wind = knots == 0 ? "calm" : Math.Round(metric ? knots * 1.852 : knots * 1.150779).ToString() + (metric ? " km/h " : " mph ")
				+ compass((int)p_observation["windDirection"]);
			ListViewItem item = new ListViewItem(p_first);
			item.SubItems.Add((string)p_observation["stationName"]);
			item.SubItems.Add(geoTools.formattedLength(geoTools.geoDistance(p_from, position(p_observation), "km"), "km", 1));
			item.SubItems.Add(observed.ToLocalTime().ToString("dd MMM HH:mm"));
			item.SubItems.Add(metric ? celsius.ToString() + " °C" : Math.Round(celsius * 9 / 5 + 32).ToString() + " °F");
			item.SubItems.Add(p_observation["humidity"] + " %");
			item.SubItems.Add(wind);
			item.SubItems.Add((string)p_observation["clouds"]);
			item.SubItems.Add(p_observation["hectoPascAltimeter"] + " hPa");
			item.Tag = p_observation;
			return item;
		}

		/// <summary>
		/// The observation columns that weather and weatherview share, after the first one.
		/// </summary>
		internal static ColumnHeader[] ObservationColumns(string p_first, int p_firstWidth)
		{
			string[] names = { p_first, "Station", "Distance", "Observed", "Temperature", "Humidity", "Wind", "Clouds", "Pressure" };
			int[] widths = { p_firstWidth, 110, 64, 84, 88, 62, 90, 96, 70 };
			ColumnHeader[] columns = new ColumnHeader[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				columns[i] = new ColumnHeader();
				columns[i].Text = names[i];
				columns[i].Width = widths[i];
			}
			return columns;
		}

		static string compass(int p_degrees)
		{
			string[] points = { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };
			return points[(int)Math.Round(p_degrees / 45.0) % 8];
		}

		void LvwStationsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvwStations.SelectedItems.Count == 0) return;
			lblObservation.Text = (string)((JToken)lvwStations.SelectedItems[0].Tag)["observation"];
		}

		void BtnShowOnMapClick(object sender, EventArgs e)
		{
			if (lvwStations.SelectedItems.Count == 0) return;
			stationLocation = position((JToken)lvwStations.SelectedItems[0].Tag);
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
