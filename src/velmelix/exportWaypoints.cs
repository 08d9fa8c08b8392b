/*
 * Writes the chosen waypoint list to a GPX or KML file through a small dialog. The constructor
 * picks the list and proposes a file name in the tracks folder. The format radio buttons swap that
 * name's extension, and the browse button only fills the text box. Save asks before overwriting,
 * writes the whole document through one XmlWriter, and ends the dialog with OK only when writing
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Saves waypoints to a GPX or KML file: p_source "wp" the route waypoints
	/// (MainForm.WaypointList), "hr" the hybrid route's waypoints. The files are read back by
	/// importWaypoints and importKmlPoints.
	/// </summary>
	public partial class exportWaypoints : Form
	{
		public const string GpxNamespace = "http://www.topografix.com/GPX/1/1";
		public const string KmlNamespace = "http://www.opengis.net/kml/2.2";
		private readonly List<WayPoint> waypoints;

		public exportWaypoints(string p_source)
		{
			InitializeComponent();
			// Any p_source other than "hr" selects the route waypoint list.
			waypoints = p_source == "hr" ? MainForm.HrMain.Waypoints : MainForm.WaypointList;
			string name = p_source == "hr" ? "hybrid route waypoints" : "waypoints";
			lblCount.Text = waypoints.Count.ToString() + " " + name;
			// Spaces become underscores, so "hybrid route waypoints" gives
			// hybrid_route_waypoints.gpx. GPX is the default because rbnGpx starts checked.
			txbFile.Text = MainForm.tracksFolder + "\\" + name.Replace(' ', '_') + ".gpx";
		}

		// The file name follows the chosen format.
		void RbnFormatCheckedChanged(object sender, EventArgs e)
		{
			// Only rbnGpx raises this event, but it fires when either button is checked, because
			// checking rbnKml unchecks it. ChangeExtension replaces only the last extension:
			// "a.b.gpx" becomes "a.b.kml".
			txbFile.Text = Path.ChangeExtension(txbFile.Text, rbnKml.Checked ? ".kml" : ".gpx");
		}

		void BtnSelectFileClick(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = rbnKml.Checked ? "KML files|*.kml" : "GPX files|*.gpx";
			dialog.InitialDirectory = Path.GetDirectoryName(txbFile.Text);
			dialog.FileName = Path.GetFileName(txbFile.Text);
			// The overwrite question is asked at save time instead, so the user is not asked
			// twice.
			dialog.OverwritePrompt = false;
			if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName != string.Empty)
			{
				txbFile.Text = dialog.FileName;
			}
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			string file = txbFile.Text.Trim();
			// The question is shown only when the file exists, and any answer but Replace returns
			// without writing.
			if (File.Exists(file) && infoBox.Display("The file " + Path.GetFileName(file) + " exists already.\nDo you want to replace it?",
				"File exists", "Replace", DialogResult.Yes, "Cancel", DialogResult.Cancel) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				// UTF8Encoding(false) writes no byte order mark; the using block closes the file
				// before the dialog closes.
				using (XmlWriter writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
				{
					if (rbnKml.Checked)
					{
						writeKml(writer);
					}
					else
					{
						// Waypoints are written with an empty type, so no type element appears.
						writer.WriteStartElement("gpx", GpxNamespace);
						writer.WriteAttributeString("version", "1.1");
						writer.WriteAttributeString("creator", Program.ProductName);
						foreach (WayPoint wp in waypoints)
						{
							writeGpxWaypoint(writer, wp, "");
						}
						writer.WriteEndElement();
					}
				}
			}
			catch (Exception ex)
			{
				// DialogResult stays unset, so the dialog remains open and another name can be
				// tried.
				infoBox.Display("The file cannot be saved:\n" + ex.Message, "Export waypoints");
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void writeKml(XmlWriter p_writer)
		{
			p_writer.WriteStartElement("kml", KmlNamespace);
			p_writer.WriteStartElement("Document", KmlNamespace);
			p_writer.WriteElementString("name", KmlNamespace, Path.GetFileNameWithoutExtension(txbFile.Text));
			foreach (WayPoint wp in waypoints)
			{
				p_writer.WriteStartElement("Placemark", KmlNamespace);
				p_writer.WriteElementString("name", KmlNamespace, wp.Name);
				if (wp.Address != string.Empty) { p_writer.WriteElementString("address", KmlNamespace, wp.Address); }
				if (wp.Description != string.Empty) { p_writer.WriteElementString("description", KmlNamespace, wp.Description); }
				p_writer.WriteStartElement("Point", KmlNamespace);
				// KML orders coordinates as longitude, latitude, altitude, the reverse of GPX's
				// lat/lon attributes. The elevation is written here even when it is 0.
				p_writer.WriteElementString("coordinates", KmlNamespace, Number(wp.Position.Lng) + "," + Number(wp.Position.Lat) + "," + Number(wp.Elevation));
				p_writer.WriteEndElement();
				p_writer.WriteEndElement();
			}
			p_writer.WriteEndElement();
			p_writer.WriteEndElement();
		}

		/// <summary>
		/// A GPX wpt element: lat, lon, then ele (when not 0), name, desc, address and type (when
		/// not empty). Numbers are written with a dot.
		/// </summary>
		public static void writeGpxWaypoint(XmlWriter p_writer, WayPoint p_waypoint, string p_type)
		{
			p_writer.WriteStartElement("wpt", GpxNamespace);
			p_writer.WriteAttributeString("lat", Number(p_waypoint.Position.Lat));
			p_writer.WriteAttributeString("lon", Number(p_waypoint.Position.Lng));
			// An elevation of exactly 0 is treated as unknown, so a point at sea level gets no ele
			// element.
			if (p_waypoint.Elevation != 0) { p_writer.WriteElementString("ele", GpxNamespace, Number(p_waypoint.Elevation)); }
			p_writer.WriteElementString("name", GpxNamespace, p_waypoint.Name);
			if (p_waypoint.Description != string.Empty) { p_writer.WriteElementString("desc", GpxNamespace, p_waypoint.Description); }
			if (p_waypoint.Address != string.Empty) { p_writer.WriteElementString("address", GpxNamespace, p_waypoint.Address); }
			if (p_type != string.Empty) { p_writer.WriteElementString("type", GpxNamespace, p_type); }
			p_writer.WriteEndElement();
		}

		public static string Number(double p_value)
		{
			// Writes at most seven decimals with a dot and drops trailing zeros: 4.123456789 gives
			// "4.1234568" and 3.0 gives "3".
			return p_value.ToString("0.#######", CultureInfo.InvariantCulture);
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			// Escape also arrives here, because this button is the form's CancelButton.
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
