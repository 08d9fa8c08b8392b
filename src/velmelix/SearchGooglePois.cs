/*
 * Runs a Google Places text search around the main map's centre. Each result appears both as a
 * Favourite marker on MainForm.ovlGooglePlaces and as a row in the list. A search text passed to
 * the constructor is searched as soon as the form loads. Icons are kept in a static cache shared
 * by every instance, and selecting a row hands that result's stored position to locatePlace.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Net;
	using System.Windows.Forms;
	using GMap.NET;
	using Newtonsoft.Json.Linq;

	/// <summary>
	/// Searches places of interest near the map centre through the Google Places text search and
	/// shows them as Favourite markers, each with its place icon, on ovlGooglePlaces.
	/// </summary>
	public partial class SearchGooglePois : Form
	{
		public dlgMapPositon locatePlace;
		public Action<string> zoomMap;
		public dlgShowWait showMessage;

		const string placesUrl = "https://maps.googleapis.com/maps/api/place/textsearch/json";
		private static string apiKey = "YOUR_GOOGLE_API_KEY";
		// Each icon is fetched once per run.
		static readonly List<GoogleIcon> icons = new List<GoogleIcon>();

		public SearchGooglePois(string p_searchText)
		{
			InitializeComponent();
			txbSearch.Text = p_searchText;
		}

		// A search text handed over from the main window is searched at once.
		void SearchGooglePois_Load(object sender, EventArgs e)
		{
			if (txbSearch.Text.Trim() != "") btnSearch_Click(null, null);
		}

		void btnSearch_Click(object sender, EventArgs e)
		{
			if (txbSearch.Text.Trim() == "") return;
			PointLatLng centre = MainForm.MainMapPosition;
			// The search text is escaped for the URL, and the location and radius bias results to
			// 5000 metres around the map centre.
			string url = placesUrl + "?query=" + Uri.EscapeDataString(txbSearch.Text.Trim()) + "&location=" + ValteLor.general.MakeWebStringFromDouble(centre.Lat) + ","
				+ ValteLor.general.MakeWebStringFromDouble(centre.Lng) + "&radius=5000&key=" + apiKey;
			JObject answer;
			try
			{
				WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(url));
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					answer = JObject.Parse(reader.ReadToEnd());
				}
			}
			catch (Exception ex)
			{
				// A request or parse failure returns before anything is cleared, so earlier
				// results stay on the map and in the list.
				showMessage("Google places: " + ex.Message, 4000);
				return;
			}

			// Old results are cleared only after a successful fetch, and a status other than OK
			// below still leaves the map and list empty.
			MainForm.ovlGooglePlaces.Markers.Clear();
			lvwPois.Items.Clear();
			string status = (string)answer["status"];
			if (status != "OK")
			{
				showMessage(status == "ZERO_RESULTS" ? "No places found near the map centre" : "Google places: " + status + " " + (string)answer["error_message"], 3000);
				return;
			}
			foreach (JToken place in answer["results"])
			{
				PointLatLng position = new PointLatLng((double)place["geometry"]["location"]["lat"], (double)place["geometry"]["location"]["lng"]);
				Favourite poi = new Favourite(position, iconBitmap((string)place["icon"]));
				poi.Name = (string)place["name"];
				poi.Address = (string)place["formatted_address"];
				// The place types are joined into one text; for example, cafe and food become
				// "cafe, food".
				poi.Description = string.Join(", ", place["types"]);
				poi.ToolTipText = poi.Name + "\n" + poi.Address;
				MainForm.ovlGooglePlaces.Markers.Add(poi);
				ListViewItem item = new ListViewItem(new string[] { poi.Name, poi.Address });
				// The row keeps the position in Tag, so selecting it needs no lookup in the
				// overlay.
				item.Tag = position;
				lvwPois.Items.Add(item);
			}
			// Zooms the map to the new overlay by its Id.
			zoomMap(MainForm.ovlGooglePlaces.Id);
		}

		/// <summary>The place icon, 24 pixels, from the cache or else fetched; a blue dot when it cannot be had.</summary>
		static Bitmap iconBitmap(string p_uri)
		{
			GoogleIcon icon = icons.Find(i => i.Uri.ToString() == p_uri);
			if (icon == null)
			{
				icon = new GoogleIcon { Uri = new Uri(p_uri), Type = Path.GetFileNameWithoutExtension(p_uri) };
				try
				{
					using (WebResponse response = WebRequest.Create(InternetConnection.ServiceUrl(p_uri)).GetResponse())
					using (Image image = Image.FromStream(response.GetResponseStream()))
					{
						// The scaled copy outlives the disposed image and response.
						icon.IconBitmap = new Bitmap(image, 24, 24);
					}
				}
				catch (Exception)
				{
					// The fallback dot is cached as well, so an icon that failed is not fetched
					// again in the same run.
					icon.IconBitmap = ValteLor.MakeGraphic.circle(16, Color.RoyalBlue, 16, 2, Color.White);
				}
				icons.Add(icon);
			}
			return icon.IconBitmap;
		}

		void lvwPois_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when the selection is cleared, for example by Items.Clear in a
			// new search, and then there is no item to read.
			if (lvwPois.SelectedItems.Count == 0) return;
			locatePlace((PointLatLng)lvwPois.SelectedItems[0].Tag, 16, true);
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
