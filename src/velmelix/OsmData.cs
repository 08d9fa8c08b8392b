using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// The Overpass API client the OSM windows share: sends an Overpass QL query, reads the XML it
	/// answers ("out geom", so ways and relation members carry their positions) and draws the
	/// elements on MainForm's OSM overlays. An element is known everywhere by "type/id", e.g.
	/// "way/3001": the list key, OsmMarker.OsmFeature.Id and GeoLine/GeoSurface.OsmId.
	/// </summary>
	public static class OsmData
	{
		public const string OverpassUrl = "https://overpass-api.de/api/interpreter";

		/// <summary>"south,west,north,east" as Overpass takes a bounding box.</summary>
		public static string BoundingBox(RectLatLng p_area)
		{
			return general.MakeWebStringFromDouble(p_area.Bottom) + "," + general.MakeWebStringFromDouble(p_area.Left) + ","
				+ general.MakeWebStringFromDouble(p_area.Top) + "," + general.MakeWebStringFromDouble(p_area.Right);
		}

		/// <summary>
		/// Runs a query and gives the answer's node, way and relation elements; an error (no answer,
		/// HTTP error, unreadable XML) throws with the message to show.
		/// </summary>
		public static List<XmlElement> Query(string p_ql)
		{
			WebRequest request = WebRequest.Create(InternetConnection.ServiceUrl(OverpassUrl + "?data=" + Uri.EscapeDataString(p_ql)));
			request.Timeout = 30000;
			XmlDocument doc = new XmlDocument();
			using (WebResponse response = request.GetResponse())
			using (Stream data = response.GetResponseStream())
			{
				doc.Load(data);
			}
			List<XmlElement> elements = new List<XmlElement>();
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
			{
				if (n is XmlElement && (n.Name == "node" || n.Name == "way" || n.Name == "relation"))
					elements.Add((XmlElement)n);
			}
			return elements;
		}

		public static string Key(XmlElement p_element)
		{
			return p_element.Name + "/" + p_element.GetAttribute("id");
		}

		public static string Tag(XmlElement p_element, string p_key)
		{
			foreach (XmlElement tag in p_element.SelectNodes("tag"))
			{
				if (tag.GetAttribute("k") == p_key) return tag.GetAttribute("v");
			}
			return "";
		}

		/// <summary>The name, else the element's kind and id.</summary>
		public static string Name(XmlElement p_element)
		{
			string name = Tag(p_element, "name");
			return name != "" ? name : p_element.Name + " " + p_element.GetAttribute("id");
		}

		/// <summary>All its tags as "k=v" lines.</summary>
		public static string Tags(XmlElement p_element)
		{
			List<string> tags = new List<string>();
			foreach (XmlElement t in p_element.SelectNodes("tag"))
				tags.Add(t.GetAttribute("k") + "=" + t.GetAttribute("v"));
			return string.Join(Environment.NewLine, tags);
		}

		/// <summary>The positions of the nd children of a way or of a relation member.</summary>
		public static List<PointLatLng> Points(XmlElement p_element)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			foreach (XmlElement nd in p_element.SelectNodes("nd"))
				points.Add(position(nd));
			return points;
		}

		static PointLatLng position(XmlElement p_element)
		{
			return new PointLatLng(double.Parse(p_element.GetAttribute("lat"), CultureInfo.InvariantCulture),
				double.Parse(p_element.GetAttribute("lon"), CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Draws the element: a node as a marker on ovlOsmNodes; a way as a line, or as a surface when
		/// it is closed, on ovlOsmWays; each member way of a relation as a line on ovlOsmRelations.
		/// A way or relation also gets a marker in its middle. Gives the element's position (its
		/// marker's), which is also added to MainForm.OsmMarkerList.
		/// </summary>
		public static PointLatLng Draw(XmlElement p_element)
		{
			string key = Key(p_element);
			string name = Name(p_element);
			GMapOverlay overlay = MainForm.ovlOsmNodes;
			List<PointLatLng> all = new List<PointLatLng>();
			if (p_element.Name == "node")
			{
				all.Add(position(p_element));
			}
			else if (p_element.Name == "way")
			{
				overlay = MainForm.ovlOsmWays;
				all = Points(p_element);
				// A closed way (last node = first node) is an area.
				if (all.Count > 3 && all[0] == all[all.Count - 1])
				{
					GeoSurface surface = new GeoSurface(all.GetRange(0, all.Count - 1), name, "osm");
					surface.OsmId = key;
					surface.Description = "";
					surface.Stroke = new Pen(Color.DarkOrange, 2);
					surface.Fill = new SolidBrush(Color.FromArgb(48, Color.Orange));
					surface.IsHitTestVisible = true;
					overlay.Polygons.Add(surface);
				}
				else
					overlay.Routes.Add(line(all, name, key, ""));
			}
			else
			{
				overlay = MainForm.ovlOsmRelations;
				foreach (XmlElement member in p_element.SelectNodes("member[@type='way']"))
				{
					List<PointLatLng> points = Points(member);
					if (points.Count < 2) continue;
					all.AddRange(points);
					overlay.Routes.Add(line(points, name, key, "way/" + member.GetAttribute("ref") + " " + member.GetAttribute("role")));
				}
				foreach (XmlElement member in p_element.SelectNodes("member[@type='node' and @lat]"))
					all.Add(position(member));
			}
			if (all.Count == 0) return PointLatLng.Empty;

			PointLatLng middle = p_element.Name == "node" ? all[0] : Middle(all);
			OsmMarker marker = new OsmMarker(middle);
			marker.OsmFeature.Id = key;
			marker.ToolTipText = name;
			marker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
			overlay.Markers.Add(marker);
			MainForm.OsmMarkerList.Add(marker);
			return middle;
		}

		static GeoLine line(List<PointLatLng> p_points, string p_name, string p_key, string p_description)
		{
			GeoLine l = new GeoLine(p_points, p_name);
			l.OsmId = p_key;
			l.Description = p_description;
			l.Stroke = new Pen(Color.FromArgb(160, Color.OrangeRed), 4);
			return l;
		}

		/// <summary>The middle of the smallest rectangle round the points.</summary>
		public static PointLatLng Middle(List<PointLatLng> p_points)
		{
			double top = -90, bottom = 90, left = 180, right = -180;
			foreach (PointLatLng p in p_points)
			{
				top = Math.Max(top, p.Lat); bottom = Math.Min(bottom, p.Lat);
				left = Math.Min(left, p.Lng); right = Math.Max(right, p.Lng);
			}
			return new PointLatLng((top + bottom) / 2, (left + right) / 2);
		}

		/// <summary>Marks the chosen element's position on ovlAccentMarker (only one at a time).</summary>
		public static void Accentuate(PointLatLng p_position)
		{
			MainForm.ovlAccentMarker.Markers.Clear();
			MainForm.ovlAccentMarker.Markers.Add(new GMarkerGoogle(p_position, MakeGraphic.circle(22, Color.FromArgb(120, Color.Red), 22, 3, Color.Red)));
		}

		/// <summary>Takes every OSM element off the map, as "Clear OSM objects" does.</summary>
		public static void Clear()
		{
			MainForm.OsmMarkerList.Clear();
			MainForm.ovlOsmNodes.Clear();
			MainForm.ovlOsmWays.Clear();
			MainForm.ovlOsmRelations.Clear();
			MainForm.ovlAccentMarker.Clear();
		}
	}
}
