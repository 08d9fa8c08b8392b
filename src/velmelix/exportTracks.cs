/*
 * Purpose: write the chosen tracks, and the waypoints, to a GPX 1.1 file or a KML file
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;
	using ValteLor;

	public partial class exportTracks : Form
	{
		public exportTracks()
		{
			InitializeComponent();
			// Items follow TrackList order, so index i in clbTracks is TrackList[i] in
			// BtnSaveClick.
			foreach (Track t in MainForm.TrackList)
			{
				clbTracks.Items.Add(t.Name, true);
			}
			chkWaypoints.Text = "Also the waypoints (" + MainForm.WaypointList.Count + ")";
			// The checkbox is ticked and enabled only when there are waypoints, so an empty list
			// cannot be chosen.
			chkWaypoints.Checked = chkWaypoints.Enabled = MainForm.WaypointList.Count > 0;
			string name = "tracks";
			// The work track's name is used only when the index is in range and the name is not
			// empty; otherwise the file is called tracks.
			if (MainForm.workTrackIndex >= 0 && MainForm.workTrackIndex < MainForm.TrackList.Count && MainForm.TrackList[MainForm.workTrackIndex].Name != "")
			{
				name = MainForm.TrackList[MainForm.workTrackIndex].Name;
			}
			// Splitting on the invalid file-name characters and joining the parts drops them, e.g.
			// Walk: A/B becomes Walk AB.
			txbFile.Text = MainForm.tracksFolder + "\\" + string.Concat(name.Split(Path.GetInvalidFileNameChars())) + ".gpx";
			// Setting the index fires CmbFormatSelectedIndexChanged, which reapplies the .gpx
			// extension.
			cmbFormat.SelectedIndex = 0;
		}

		string extension
		{
			// Item 1 is the KML entry; any other index, including none, counts as GPX.
			get { return cmbFormat.SelectedIndex == 1 ? ".kml" : ".gpx"; }
		}

		void CmbFormatSelectedIndexChanged(object sender, EventArgs e)
		{
			txbFile.Text = Path.ChangeExtension(txbFile.Text, extension);
		}

		void BtnBrowseClick(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = extension == ".kml" ? "KML files|*.kml" : "GPX files|*.gpx";
				dlg.InitialDirectory = MainForm.tracksFolder;
				dlg.FileName = Path.GetFileName(txbFile.Text);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					txbFile.Text = dlg.FileName;
					// The folder is remembered as soon as a file is picked, even if saving is then
					// cancelled.
					if (MainForm.UseLastTracksFolder)
					{
						MainForm.tracksFolder = Path.GetDirectoryName(dlg.FileName);
					}
				}
			}
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			List<Track> tracks = new List<Track>();
			for (int i = 0; i < clbTracks.Items.Count; i++)
			{
				if (clbTracks.GetItemChecked(i))
				{
					// Relies on TrackList being unchanged since the constructor filled the list.
					tracks.Add(MainForm.TrackList[i]);
				}
			}
			// Unticked waypoints pass as an empty list, so the writers need no flag.
			List<WayPoint> waypoints = chkWaypoints.Checked ? MainForm.WaypointList : new List<WayPoint>();
			if (tracks.Count == 0 && waypoints.Count == 0)
			{
				infoBox.Display("Tick at least one track or the waypoints", Text);
				return;
			}
			// The extension is forced to match the format, e.g. route.txt saved as GPX becomes
			// route.gpx.
			string file = Path.ChangeExtension(txbFile.Text.Trim(), extension);
			// Any answer but Yes stops the save and leaves the dialog open.
			if (File.Exists(file) && infoBox.Display("The file " + file + " exists.\nDo you want to replace it?", Text, "Yes", "No", 2) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				if (extension == ".kml")
				{
					writeKml(file, tracks, waypoints);
				}
				else
				{
					writeGpx(file, tracks, waypoints);
				}
			}
			catch (Exception ex)
			{
				infoBox.Display("The file could not be written:\n" + ex.Message, Text);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The caller owns the returned writer and disposes it with using, which flushes and closes
		/// the file.
		/// </summary>
		static XmlWriter startFile(string p_file)
		{
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
			return XmlWriter.Create(p_file, settings);
		}

		/// <summary>
		/// Invariant culture keeps a point as the decimal separator whatever the user's locale.
		/// </summary>
		static string text(double p_value, string p_format)
		{
			return p_value.ToString(p_format, CultureInfo.InvariantCulture);
		}

		// GPX 1.1 order: waypoints first, then the tracks, each as one segment
		internal static void writeGpx(string p_file, List<Track> p_tracks, List<WayPoint> p_waypoints)
		{
			const string ns = "http://www.topografix.com/GPX/1/1";
			using (XmlWriter w = startFile(p_file))
			{
				w.WriteStartElement("gpx", ns);
				w.WriteAttributeString("version", "1.1");
				w.WriteAttributeString("creator", Program.ProductName);
				foreach (WayPoint wp in p_waypoints)
				{
					// startPoint leaves the element open so name and desc can follow ele and time
					// inside it; the WriteEndElement below closes it.
					startPoint(w, "wpt", wp.Position, wp.Elevation, "");
					w.WriteElementString("name", ns, wp.Name);
					if (wp.Description != "")
					{
						w.WriteElementString("desc", ns, wp.Description);
					}
					w.WriteEndElement();
				}
				foreach (Track t in p_tracks)
				{
					w.WriteStartElement("trk", ns);
					w.WriteElementString("name", ns, t.Name);
					if (!string.IsNullOrEmpty(t.Description))
					{
						w.WriteElementString("desc", ns, t.Description);
					}
					w.WriteStartElement("trkseg", ns);
					foreach (TrackPoint tp in t.TrackPoints)
					{
						// Track points carry their time string, while waypoints pass an empty one
						// and so never get a time element.
						startPoint(w, "trkpt", tp.Position, tp.elevation, tp.time);
						w.WriteEndElement();
					}
					w.WriteEndElement();
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		static void startPoint(XmlWriter p_writer, string p_element, PointLatLng p_position, double p_elevation, string p_time)
		{
			const string ns = "http://www.topografix.com/GPX/1/1";
			p_writer.WriteStartElement(p_element, ns);
			// 0.####### keeps at most seven decimals and drops trailing zeros, e.g. 52.5 stays
			// 52.5.
			p_writer.WriteAttributeString("lat", text(p_position.Lat, "0.#######"));
			p_writer.WriteAttributeString("lon", text(p_position.Lng, "0.#######"));
			// ele is always written, even when the elevation is 0; 0.## gives at most two
			// decimals, so 250.0 becomes 250.
			p_writer.WriteElementString("ele", ns, text(p_elevation, "0.##"));
			if (!string.IsNullOrEmpty(p_time))
			{
				p_writer.WriteElementString("time", ns, p_time);
			}
		}

		// one Placemark with a LineString per track, one with a Point per waypoint
		internal static void writeKml(string p_file, List<Track> p_tracks, List<WayPoint> p_waypoints)
		{
			const string ns = "http://www.opengis.net/kml/2.2";
			using (XmlWriter w = startFile(p_file))
			{
				w.WriteStartElement("kml", ns);
				w.WriteStartElement("Document", ns);
				// The document is named after the file, without folder or extension.
				w.WriteElementString("name", ns, Path.GetFileNameWithoutExtension(p_file));
				foreach (Track t in p_tracks)
				{
					w.WriteStartElement("Placemark", ns);
					w.WriteElementString("name", ns, t.Name);
					// A null description still gives an empty description element.
					w.WriteElementString("description", ns, t.Description ?? "");
					w.WriteStartElement("LineString", ns);
					w.WriteElementString("tessellate", ns, "1");
					// One lon,lat,ele tuple per track point, separated by spaces.
					w.WriteElementString("coordinates", ns, string.Join(" ", t.TrackPoints.Select(tp => lonLatEle(tp.Position, tp.elevation))));
					w.WriteEndElement();
					w.WriteEndElement();
				}
				foreach (WayPoint wp in p_waypoints)
				{
					w.WriteStartElement("Placemark", ns);
					w.WriteElementString("name", ns, wp.Name);
					w.WriteElementString("description", ns, wp.Description);
					w.WriteStartElement("Point", ns);
					w.WriteElementString("coordinates", ns, lonLatEle(wp.Position, wp.Elevation));
					w.WriteEndElement();
					w.WriteEndElement();
				}
				w.WriteEndElement();
				w.WriteEndElement();
			}
		}

		static string lonLatEle(PointLatLng p_position, double p_elevation)
		{
			// KML order is longitude, latitude, elevation; e.g. latitude 52.5, longitude 4.25 and
			// elevation 10 give 4.25,52.5,10.
			return text(p_position.Lng, "0.#######") + "," + text(p_position.Lat, "0.#######") + "," + text(p_elevation, "0.##");
		}
	}
}
