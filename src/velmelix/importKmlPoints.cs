using System.Collections.Generic;
using System.Xml;
using GMap.NET;

namespace velmelix
{
	/// <summary>
	/// importWaypoints for a KML file: each Placemark with a Point (coordinates "lon,lat[,ele]")
	/// is a waypoint, with its name, address and description.
	/// </summary>
	public class importKmlPoints : importWaypoints
	{
		public importKmlPoints(string p_file) : base(p_file, "KML")
		{
		}

		protected override List<WayPoint> readPoints(XmlDocument p_doc)
		{
			List<WayPoint> points = new List<WayPoint>();
			foreach (XmlElement placemark in p_doc.GetElementsByTagName("Placemark", "*"))
			{
				XmlNodeList coordinates = placemark.GetElementsByTagName("coordinates", "*");
				if (placemark.GetElementsByTagName("Point", "*").Count == 0 || coordinates.Count == 0) { continue; }
				string[] parts = coordinates[0].InnerText.Trim().Split(',');
				WayPoint wp = new WayPoint();
				wp.Position = new PointLatLng(ToDouble(parts[1]), ToDouble(parts[0]));
				if (parts.Length > 2) { wp.Elevation = ToDouble(parts[2]); }
				wp.Name = childText(placemark, "name");
				wp.Address = childText(placemark, "address");
				wp.Description = childText(placemark, "description");
				points.Add(wp);
			}
			return points;
		}
	}
}
