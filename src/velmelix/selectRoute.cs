/*
 * Purpose: choose one of the routes on the map (for the route elevation chart)
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using GMap.NET.WindowsForms;
	using ValteLor;

	public partial class selectRoute : Form
	{
		/// <summary>The chosen route; null when the dialog was cancelled.</summary>
		public GeoRoute ReturnRoute;
		List<GeoRoute> routes;

		public selectRoute()
		{
			InitializeComponent();
			routes = MapRoutes();
			foreach (GeoRoute r in routes)
				cmbRoutes.Items.Add(RouteText(r));
			if (cmbRoutes.Items.Count > 0)
				cmbRoutes.SelectedIndex = 0;
		}

		/// <summary>
		/// The calculated routes on the map (MapQuest, MapQuest shortest, Google, ORS, GPX route) that have at
		/// least two points, in that order.
		/// </summary>
		public static List<GeoRoute> MapRoutes()
		{
			GMapOverlay[] overlays = { MainForm.ovlRouteMapQuest, MainForm.ovlRouteMapQuestShortest, MainForm.ovlRouteGoogle, MainForm.ovlRouteORS, MainForm.ovlRouteGPXRoute };
			return overlays.SelectMany(o => o.Routes.OfType<GeoRoute>()).Where(r => r.Points.Count > 1).ToList();
		}

		/// <summary>"name  12.34 km  (time)" as the distance panel writes it.</summary>
		public static string RouteText(GeoRoute p_route)
		{
			string text = p_route.Name + "  " + geoTools.formattedLength(p_route.Distance, "km", 2);
			if (p_route.TravelTime > 0)
				text += "  (" + general.formattedTime(p_route.TravelTime) + ")";
			return text;
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			if (cmbRoutes.SelectedIndex < 0) return;
			ReturnRoute = routes[cmbRoutes.SelectedIndex];
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			ReturnRoute = null;
			Close();
		}
	}
}
