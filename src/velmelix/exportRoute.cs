/*
 * Purpose: write the routes on the map to a GPX file (one rte element per route)
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;
	using ValteLor;

	public partial class exportRoute : Form
	{
		/// <summary>
		/// Same order as the clbRoutes items, so a checked index picks its route here.
		/// </summary>
		List<GeoRoute> routes;

		public exportRoute(string p_message)
		{
			InitializeComponent();
			lblMessage.Text = p_message;
			routes = selectRoute.MapRoutes();
			foreach (GeoRoute r in routes)
				clbRoutes.Items.Add(selectRoute.RouteText(r), true);
			// With no tracks folder set, Path.Combine with an empty string yields the bare name
			// routes.gpx.
			txbFile.Text = Path.Combine(MainForm.tracksFolder ?? "", "routes.gpx");
		}

		void BtnBrowseClick(object sender, EventArgs e)
		{
			// Only the file name is passed on to the dialog, not its folder.
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "GPX files (*.gpx)|*.gpx", FileName = Path.GetFileName(txbFile.Text), DefaultExt = "gpx" })
			{
				if (dlg.ShowDialog() == DialogResult.OK)
					txbFile.Text = dlg.FileName;
			}
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			List<GeoRoute> chosen = new List<GeoRoute>();
			foreach (int i in clbRoutes.CheckedIndices)
				chosen.Add(routes[i]);
			if (chosen.Count == 0) { infoBox.Display("Tick the route(s) to export", "No route chosen"); return; }
			if (txbFile.Text.Trim() == "") { infoBox.Display("Give the name of the GPX file", "No file name"); return; }
			try
			{
				WriteGpx(txbFile.Text.Trim(), chosen);
			}
			catch (Exception ex)
			{
				infoBox.Display("The routes cannot be saved: " + ex.Message, "Export route(s)");
				return;
			}
			// The dialog reports OK only when the file was written; a failure keeps it open after
			// the message.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// A GPX 1.1 file with one rte per route: name, desc (length and travel time), src (provider) and the
		/// route's points as rtept.
		/// </summary>
		public static void WriteGpx(string p_file, List<GeoRoute> p_routes)
		{
			// The file at the given path is created or replaced and written as UTF-8 without a
			// byte order mark.
			using (XmlWriter w = XmlWriter.Create(p_file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
			{
				w.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
				w.WriteAttributeString("version", "1.1");
				w.WriteAttributeString("creator", Application.ProductName);
				foreach (GeoRoute r in p_routes)
				{
					w.WriteStartElement("rte");
					w.WriteElementString("name", r.Name);
					// The desc is what RouteText shows after the route's name, so RouteText must
					// start with r.Name; a shorter text makes Substring throw, which BtnSaveClick
					// reports.
					w.WriteElementString("desc", selectRoute.RouteText(r).Substring(r.Name.Length).Trim());
					if (!string.IsNullOrEmpty(r.RouteProvider))
						w.WriteElementString("src", r.RouteProvider);
					foreach (PointLatLng p in r.Points)
					{
						w.WriteStartElement("rtept");
						// Invariant culture and a fixed seven decimals, e.g. 52.5 is written as
						// 52.5000000.
						w.WriteAttributeString("lat", p.Lat.ToString("0.0000000", CultureInfo.InvariantCulture));
						w.WriteAttributeString("lon", p.Lng.ToString("0.0000000", CultureInfo.InvariantCulture));
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
