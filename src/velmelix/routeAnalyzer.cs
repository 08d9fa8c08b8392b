/*
 * Purpose: compare the routes on the map: length, travel time, speed, detour against the straight line,
 *          and (through the elevation service) climb and descent
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using ValteLor;

	public partial class routeAnalyzer : Form
	{
		List<GeoRoute> routes;

		public routeAnalyzer()
		{
			InitializeComponent();
			routes = selectRoute.MapRoutes();
			fillList();
		}

		void fillList()
		{
			lvwRoutes.Items.Clear();
			// the marks follow the distance panel: a zero length or time is no result
			GeoRoute shortest = routes.Where(r => r.Distance > 0).OrderBy(r => r.Distance).FirstOrDefault();
			GeoRoute fastest = routes.Where(r => r.TravelTime > 0).OrderBy(r => r.TravelTime).FirstOrDefault();
			bool metric = MainForm.LengthUnit != "imperial";
			foreach (GeoRoute r in routes)
			{
				double straight = geoTools.geoDistance(r.Points[0], r.Points[r.Points.Count - 1], "km");
				double speed = r.TravelTime > 0 ? r.Distance / (r.TravelTime / 3600.0) : 0;
				if (!metric) speed = speed / 1.609344;
				string mark = (r == shortest ? "shortest " : "") + (r == fastest ? "fastest" : "");
				lvwRoutes.Items.Add(new ListViewItem(new[] {
					r.Name, r.RouteProvider ?? "", geoTools.formattedLength(r.Distance, "km", 2),
					r.TravelTime > 0 ? general.formattedTime(r.TravelTime) : "---",
					speed > 0 ? speed.ToString("N1") + (metric ? " km/h" : " mph") : "---",
					geoTools.formattedLength(straight, "km", 2),
					straight > 0 ? ((r.Distance / straight - 1) * 100).ToString("N0") + " %" : "---",
					"", mark.Trim() }));
			}
		}

		/// <summary>Climb and descent of each route from the elevation service, into the list.</summary>
		void BtnElevationClick(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				for (int i = 0; i < routes.Count; i++)
				{
					Track t = geoTools.makeTrackFromRoute(routes[i], true);
					double up = 0, down = 0;
					for (int p = 1; p < t.TrackPoints.Count; p++)
					{
						double d = t.TrackPoints[p].elevation - t.TrackPoints[p - 1].elevation;
						if (d > 0) up += d; else down -= d;
					}
					lvwRoutes.Items[i].SubItems[7].Text = "+" + geoTools.formattedLength(up, "m", 0, true) + " / -" + geoTools.formattedLength(down, "m", 0, true);
				}
			}
			catch (Exception ex)
			{
				infoBox.Display("Elevations cannot be retrieved: " + ex.Message, "Climb and descent");
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
