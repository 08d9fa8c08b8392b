/*
 * Purpose: read a KML file (Placemarks with a LineString become tracks, with a Point waypoints)
 * and load what the user ticks, in the same window as gpxAnalyzer
 */

namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using GMap.NET;

	public partial class kmlAnalyzer : gpxAnalyzer
	{
		public kmlAnalyzer(string p_file)
		{
			InitializeComponent();
			load(p_file, readKml);
		}

		void readKml(XElement p_root)
		{
			foreach (XElement placemark in p_root.Descendants().Where(d => d.Name.LocalName == "Placemark"))
			{
				string name = child(placemark, "name");
				string description = child(placemark, "description");
				foreach (XElement geometry in placemark.Descendants())
				{
					if (geometry.Name.LocalName == "LineString")
					{
						List<TrackPoint> points = new List<TrackPoint>();
						foreach (double[] c in coordinates(child(geometry, "coordinates")))
						{
							points.Add(makeTrackpoint(new PointLatLng(c[1], c[0]), c.Length > 2 ? c[2] : 0, "", points.Count));
						}
						addTrack(fileTracks, points, name == "" ? fileName + " track " + (fileTracks.Count + 1) : name, description);
					}
					else if (geometry.Name.LocalName == "Point")
					{
						foreach (double[] c in coordinates(child(geometry, "coordinates")))
						{
							fileWaypoints.Add(makeWaypoint(new PointLatLng(c[1], c[0]), name, description, c.Length > 2 ? c[2] : 0, ""));
						}
					}
				}
			}
		}

		// KML coordinates: "lon,lat[,alt]" tuples separated by white space
		static IEnumerable<double[]> coordinates(string p_text)
		{
			foreach (string tuple in p_text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				yield return tuple.Split(',').Select(number).ToArray();
			}
		}
	}
}
