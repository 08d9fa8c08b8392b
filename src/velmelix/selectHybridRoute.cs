using System;
using System.Drawing;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Lets the user pick the MapQuest or the Google route for a hybrid route segment; both are
	/// on the map (MapQuest dark blue, Google dark red) and the one picked is drawn wider. A route
	/// with fewer than two points cannot be picked; the shorter one is picked at the start.
	/// On OK, chosen is "Mapquest" or "Google" and SelectedRoute that route.
	/// </summary>
	public partial class selectHybridRoute : Form
	{
		public string chosen = "";
		public GeoRoute SelectedRoute;
		private readonly GeoRoute mapquest;
		private readonly GeoRoute google;

		public selectHybridRoute(GeoRoute p_mapquest, GeoRoute p_google)
		{
			InitializeComponent();
			mapquest = p_mapquest;
			google = p_google;
			bool mapquestOk = describe(rbnMapquest, "Mapquest", p_mapquest, MainForm.self == null ? 0 : MainForm.self.MapquestTravelTimeDefault);
			bool googleOk = describe(rbnGoogle, "Google", p_google, MainForm.self == null ? 0 : MainForm.self.GoogleTravelTimeDefault);
			if (mapquestOk && (!googleOk || p_mapquest.Distance <= p_google.Distance))
			{
				rbnMapquest.Checked = true;
			}
			else if (googleOk)
			{
				rbnGoogle.Checked = true;
			}
			btnOk.Enabled = mapquestOk || googleOk;
			Left = MainForm.mainformLeft + 60;
			Top = MainForm.mainformTop + 160;
		}

		private static bool describe(RadioButton p_button, string p_provider, GeoRoute p_route, int p_travelTime)
		{
			bool usable = p_route != null && p_route.Points.Count > 1;
			p_button.Enabled = usable;
			p_button.ForeColor = p_route != null ? p_route.Stroke.Color : Color.Gray;
			if (!usable)
			{
				p_button.Text = p_provider + ": no route";
			}
			else if (MainForm.self != null)
			{
				p_button.Text = p_provider + ": " + MainForm.self.DistanceAndTravelTimeLabelText(p_route.Distance, p_travelTime);
			}
			else
			{
				p_button.Text = p_provider + ": " + geoTools.formattedLength(p_route.Distance, "km", 2);
			}
			return usable;
		}

		void RbnRouteCheckedChanged(object sender, EventArgs e)
		{
			emphasize(mapquest, rbnMapquest.Checked);
			emphasize(google, rbnGoogle.Checked);
			if (MainForm.self != null) { MainForm.self.MainMapControl.Invalidate(); }
		}

		private static void emphasize(GeoRoute p_route, bool p_chosen)
		{
			if (p_route != null) { p_route.Stroke = new Pen(p_route.Stroke.Color, p_chosen ? 6 : 3); }
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			chosen = rbnMapquest.Checked ? "Mapquest" : "Google";
			SelectedRoute = rbnMapquest.Checked ? mapquest : google;
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
