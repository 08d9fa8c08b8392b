/*
 * Purpose: read a GPX 1.1 file (tracks, routes, waypoints; a saved hybrid route reads as a route)
 * and load what the user ticks into MainForm.TrackList and MainForm.WaypointList
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Linq;
	using GMap.NET;
	using ValteLor;

	public partial class gpxAnalyzer : Form
	{
		// What the file holds, listed in this order: the tracks, the routes, then all waypoints as one entry.
		protected List<Track> fileTracks = new List<Track>();
		protected List<Track> fileRoutes = new List<Track>();
		protected List<WayPoint> fileWaypoints = new List<WayPoint>();
		protected string fileName = "";
		// one marker image shared by all points of the file
		readonly Bitmap dot = MakeGraphic.trackpoint("normal");

		protected gpxAnalyzer()
		{
			InitializeComponent();
		}

		public gpxAnalyzer(string p_file) : this()
		{
			load(p_file, readGpx);
		}

		/// <summary>
		/// Reads the file with p_read; a file that cannot be read is reported and leaves the list empty.
		/// </summary>
		protected void load(string p_file, Action<XElement> p_read)
		{
			fileName = Path.GetFileNameWithoutExtension(p_file);
			lblFile.Text = p_file;
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
				using (XmlReader reader = XmlReader.Create(p_file, settings))
				{
					p_read(XDocument.Load(reader).Root);
				}
			}
			catch (Exception ex)
			{
				fileTracks.Clear();
				fileRoutes.Clear();
				fileWaypoints.Clear();
				infoBox.Display("This file cannot be read:\n" + ex.Message, Text);
			}
			fillList();
		}

		void readGpx(XElement p_root)
		{
			foreach (XElement e in p_root.Elements())
			{
				switch (e.Name.LocalName)
				{
					case "wpt":
						fileWaypoints.Add(makeWaypoint(position(e), child(e, "name"), child(e, "desc"), number(child(e, "ele")), child(e, "address")));
						break;
					case "rte":
						// A hybrid route keeps its points in rteseg elements; segments meet at a
						// waypoint, so a point equal to the one before it is left out.
						addTrack(fileRoutes, e, "rtept", true, "Route");
						break;
					case "trk":
						// All segments of a track make one line.
						addTrack(fileTracks, e, "trkpt", false, "Track");
						break;
				}
			}
		}

		void addTrack(List<Track> p_list, XElement p_element, string p_pointName, bool p_skipRepeats, string p_kind)
		{
			List<TrackPoint> points = new List<TrackPoint>();
			foreach (XElement p in p_element.Descendants().Where(d => d.Name.LocalName == p_pointName))
			{
				PointLatLng pos = position(p);
				if (p_skipRepeats && points.Count > 0 && points[points.Count - 1].Position == pos)
				{
					continue;
				}
				points.Add(makeTrackpoint(pos, number(child(p, "ele")), child(p, "time"), points.Count));
			}
			string name = child(p_element, "name");
			addTrack(p_list, points, name == "" ? fileName + " " + p_kind.ToLower() + " " + (p_list.Count + 1) : name, child(p_element, "desc"));
		}

		/// <summary>
		/// A line needs two points: shorter ones are not offered.
		/// </summary>
		protected void addTrack(List<Track> p_list, List<TrackPoint> p_points, string p_name, string p_description)
		{
			if (p_points.Count < 2)
			{
				return;
			}
			Track track = new Track(p_points, p_name, p_description);
			track.Stroke = new Pen(MainForm.DefaultTrackColor, 4);
			p_list.Add(track);
		}

		protected TrackPoint makeTrackpoint(PointLatLng p_position, double p_elevation, string p_time, int p_sequenceNr)
		{
			TrackPoint tp = new TrackPoint(p_position, dot, p_sequenceNr);
			tp.elevation = p_elevation;
			tp.time = p_time;
			return tp;
		}

		protected static WayPoint makeWaypoint(PointLatLng p_position, string p_name, string p_description, double p_elevation, string p_address)
		{
			WayPoint wp = new WayPoint();
			wp.Position = p_position;
			wp.Name = p_name;
			wp.Description = p_description;
			wp.Elevation = p_elevation;
			wp.Address = p_address;
			return wp;
		}

		static PointLatLng position(XElement p_element)
		{
			return new PointLatLng(number((string)p_element.Attribute("lat")), number((string)p_element.Attribute("lon")));
		}

		// text of the first child element with this local name, "" when there is none
		protected static string child(XElement p_element, string p_name)
		{
			XElement c = p_element.Elements().FirstOrDefault(e => e.Name.LocalName == p_name);
			return c == null ? "" : c.Value.Trim();
		}

		// numbers in GPX and KML always have a decimal point; a missing number is 0
		protected static double number(string p_text)
		{
			return string.IsNullOrEmpty(p_text) ? 0 : double.Parse(p_text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		void fillList()
		{
			clbContents.Items.Clear();
			foreach (Track t in fileTracks)
			{
				clbContents.Items.Add("Track: " + t.Name + "  (" + t.TrackPoints.Count + " points)", true);
			}
			foreach (Track t in fileRoutes)
			{
				clbContents.Items.Add("Route: " + t.Name + "  (" + t.TrackPoints.Count + " points)", true);
			}
			if (fileWaypoints.Count > 0)
			{
				clbContents.Items.Add("Waypoints: " + fileWaypoints.Count, true);
			}
			lblSummary.Text = fileTracks.Count + " track(s), " + fileRoutes.Count + " route(s), " + fileWaypoints.Count + " waypoint(s)";
			btnImport.Enabled = clbContents.Items.Count > 0;
		}

		/// <summary>
		/// Ticked tracks and routes are appended to TrackList (a route becomes a track), the last one
		/// becomes the work track; ticked waypoints are numbered on after the ones on the map.
		/// </summary>
		void BtnImportClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbContents.Items.Count; i++)
			{
				if (!clbContents.GetItemChecked(i))
				{
					continue;
				}
				if (i < fileTracks.Count)
				{
					importTrack(fileTracks[i]);
					MainForm.TrkImported = true;
				}
				else if (i < fileTracks.Count + fileRoutes.Count)
				{
					importTrack(fileRoutes[i - fileTracks.Count]);
					MainForm.gpxRteImported = true;
				}
				else
				{
					foreach (WayPoint wp in fileWaypoints)
					{
						importWaypoint(wp);
					}
					MainForm.WptImported = true;
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		internal static void importTrack(Track p_track)
		{
			p_track.Index = MainForm.TrackList.Count;
			p_track.Tag = p_track.Index;
			foreach (TrackPoint tp in p_track.TrackPoints)
			{
				tp.trackIndex = p_track.Index;
			}
			MainForm.TrackList.Add(p_track);
			MainForm.workTrackIndex = p_track.Index;
		}

		// numbered and marked as a waypoint placed by hand (MainForm.addWaypoint)
		internal static void importWaypoint(WayPoint p_waypoint)
		{
			int nr = MainForm.WaypointList.Count + 1;
			if (p_waypoint.Name == "")
			{
				p_waypoint.Name = "Waypoint " + nr;
			}
			WayPoint wp = geoTools.createNewWaypoint(p_waypoint, nr, "");
			wp.Use = "rm";
			MainForm.WaypointList.Add(wp);
			MainForm.ovlWaypoints.Markers.Add(wp);
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
