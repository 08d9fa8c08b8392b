using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Distances and bearings on a sphere, length/area/coordinate formatting, and conversions
	/// between tracks, routes and point lists.
	/// </summary>
	public static class geoTools
	{
		// The same sphere as GeoSurface and the map's route distances.
		const double EarthRadiusKm = 6371.009;
		const double KmPerMile = 1.609344;
		const double FeetPerMetre = 3.280839895;

		static double ToRadians(double p_degrees)
		{
			return p_degrees * Math.PI / 180;
		}

		/// <summary>
		/// Great-circle distance. Unit "m" gives metres, "mi" or "imperial" miles, anything else
		/// ("km", "metric") kilometres.
		/// </summary>
		public static double geoDistance(PointLatLng p_from, PointLatLng p_to, string p_unit)
		{
			double dLat = ToRadians(p_to.Lat - p_from.Lat);
			double dLng = ToRadians(p_to.Lng - p_from.Lng);
			double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
				Math.Cos(ToRadians(p_from.Lat)) * Math.Cos(ToRadians(p_to.Lat)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
			double km = EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
			switch (p_unit)
			{
				case "m": return km * 1000;
				case "mi":
				case "imperial": return km / KmPerMile;
				default: return km;
			}
		}

		/// <summary>
		/// Initial great-circle bearing from the first to the second point, 0 to 360 degrees
		/// clockwise from north.
		/// </summary>
		public static double DegreeBearing(double p_lat1, double p_lng1, double p_lat2, double p_lng2)
		{
			double lat1 = ToRadians(p_lat1), lat2 = ToRadians(p_lat2), dLng = ToRadians(p_lng2 - p_lng1);
			double y = Math.Sin(dLng) * Math.Cos(lat2);
			double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLng);
			return (Math.Atan2(y, x) * 180 / Math.PI + 360) % 360;
		}

		public static double DegreeBearing(PointLatLng p_from, PointLatLng p_to)
		{
			return DegreeBearing(p_from.Lat, p_from.Lng, p_to.Lat, p_to.Lng);
		}

		/// <summary>
		/// The point p_distance metres from p_position in compass direction p_direction (degrees).
		/// </summary>
		public static PointLatLng GeoOffset(PointLatLng p_position, double p_distance, int p_direction)
		{
			double d = p_distance / 1000 / EarthRadiusKm;
			double brg = ToRadians(p_direction);
			double lat1 = ToRadians(p_position.Lat), lng1 = ToRadians(p_position.Lng);
			double lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(d) + Math.Cos(lat1) * Math.Sin(d) * Math.Cos(brg));
			double lng2 = lng1 + Math.Atan2(Math.Sin(brg) * Math.Sin(d) * Math.Cos(lat1), Math.Cos(d) - Math.Sin(lat1) * Math.Sin(lat2));
			return new PointLatLng(lat2 * 180 / Math.PI, lng2 * 180 / Math.PI);
		}

		// Halfway between two (close) points.
		public static PointLatLng GetInterpolatedPosition(PointLatLng p_a, PointLatLng p_b)
		{
			return new PointLatLng((p_a.Lat + p_b.Lat) / 2, (p_a.Lng + p_b.Lng) / 2);
		}

		/// <summary>
		/// A length given in p_unit ("km" or "m") shown in MainForm.LengthUnit: with p_smallUnit in
		/// m or ft (elevations), otherwise in km or mi.
		/// </summary>
		public static string formattedLength(double p_length, string p_unit, int p_decimals, bool p_smallUnit)
		{
			double km = p_unit == "m" ? p_length / 1000 : p_length;
			bool metric = MainForm.LengthUnit != "imperial";
			string format = "N" + p_decimals.ToString();
			if (p_smallUnit)
			{
				return metric ? (km * 1000).ToString(format) + " m" : (km * 1000 * FeetPerMetre).ToString(format) + " ft";
			}
			return metric ? km.ToString(format) + " km" : (km / KmPerMile).ToString(format) + " mi";
		}

		public static string formattedLength(double p_length, string p_unit, int p_decimals)
		{
			return formattedLength(p_length, p_unit, p_decimals, false);
		}

		/// <summary>
		/// An area in m² (p_unit "m2") shown in MainForm.LengthUnit: in m² below one km² and in km²
		/// above, or in ft² below one mi² and in mi² above.
		/// </summary>
		public static string formattedArea(double p_area, string p_unit, int p_decimals)
		{
			double m2 = p_area;
			string format = "N" + p_decimals.ToString();
			if (MainForm.LengthUnit != "imperial")
			{
				return m2 < 1e6 ? m2.ToString(format) + " m²" : (m2 / 1e6).ToString(format) + " km²";
			}
			double ft2 = m2 * FeetPerMetre * FeetPerMetre;
			double ft2PerMi2 = 5280.0 * 5280.0;
			return ft2 < ft2PerMi2 ? ft2.ToString(format) + " ft²" : (ft2 / ft2PerMi2).ToString(format) + " mi²";
		}

		/// <summary>
		/// Reads a typed latitude or longitude: decimal degrees with a point or a comma, or degrees,
		/// minutes and seconds (52°22'12.5"N); a minus sign or S/W makes it negative.
		/// </summary>
		public static double formattedCoordinate(string p_coordinate)
		{
			string text = p_coordinate.Trim().ToUpperInvariant();
			MatchCollection numbers = Regex.Matches(text, @"\d+(?:[.,]\d+)?");
			double value = 0;
			for (int i = 0; i < numbers.Count && i < 3; i++)
			{
				value += double.Parse(numbers[i].Value.Replace(',', '.'), CultureInfo.InvariantCulture) / Math.Pow(60, i);
			}
			if (text.StartsWith("-") || text.StartsWith("S") || text.StartsWith("W") || text.EndsWith("S") || text.EndsWith("W"))
			{
				value = -value;
			}
			return value;
		}

		// "lat,lng" with a decimal point, as web services take it.
		public static string MakeWebstringFromPointlatlon(PointLatLng p_position)
		{
			return p_position.Lat.ToString(CultureInfo.InvariantCulture) + "," + p_position.Lng.ToString(CultureInfo.InvariantCulture);
		}

		// The control pixel of a position, moved by p_dx, p_dy.
		public static Point getMapPoint(GMapControl p_map, double p_lat, double p_lng, int p_dx, int p_dy)
		{
			GPoint p = p_map.FromLatLngToLocal(new PointLatLng(p_lat, p_lng));
			return new Point((int)p.X + p_dx, (int)p.Y + p_dy);
		}

		public static Point getMapPoint(GMapControl p_map, double p_lat, double p_lng)
		{
			return getMapPoint(p_map, p_lat, p_lng, 0, 0);
		}

		// Elevation (m) of one point from the Google Elevation service; 0 when it gives none, the
		// assumption getElevation makes too.
		public static double get1Elevation(double p_lat, double p_lng)
		{
			List<double> elevations = trackElevationListGoogle.getElevations(new List<PointLatLng> { new PointLatLng(p_lat, p_lng) });
			return elevations.Count == 1 ? elevations[0] : 0;
		}

		// Length of a track in km along its points.
		public static double wholeTrackDistance(Track p_track)
		{
			double km = 0;
			for (int i = 1; i < p_track.TrackPoints.Count; i++)
			{
				km += geoDistance(p_track.TrackPoints[i - 1].Position, p_track.TrackPoints[i].Position, "km");
			}
			return km;
		}

		public static List<PointLatLng> RoutepointListToPointLatLngList(List<RoutePoint> p_routepoints)
		{
			return p_routepoints.ConvertAll(rp => rp.Position);
		}

		/// <summary>
		/// The track's points reversed, renumbered from 0 in the new order.
		/// </summary>
		public static List<TrackPoint> invertTrackPointsList(List<TrackPoint> p_trackPoints)
		{
			List<TrackPoint> inverted = new List<TrackPoint>(p_trackPoints);
			inverted.Reverse();
			for (int i = 0; i < inverted.Count; i++)
			{
				inverted[i].sequenceNr = i;
			}
			return inverted;
		}

		/// <summary>
		/// The track's points as markers to paint, tagged with the track's Index. With p_gradients
		/// each point from the second on is a copy coloured by the slope from the point before it:
		/// green under 3 %, yellow under 6 %, orange under 10 %, red from 10 % (up or down).
		/// </summary>
		public static List<TrackPoint> getTrackpointsList(Track p_track, bool p_gradients)
		{
			List<TrackPoint> list = new List<TrackPoint>();
			for (int i = 0; i < p_track.TrackPoints.Count; i++)
			{
				TrackPoint tp = p_track.TrackPoints[i];
				tp.Tag = p_track.Index;
				if (p_gradients && i > 0)
				{
					TrackPoint prev = p_track.TrackPoints[i - 1];
					double metres = geoDistance(prev.Position, tp.Position, "m");
					double slope = metres > 0 ? Math.Abs(tp.elevation - prev.elevation) / metres * 100 : 0;
					Color c = slope < 3 ? Color.Green : slope < 6 ? Color.Yellow : slope < 10 ? Color.Orange : Color.Red;
					TrackPoint coloured = new TrackPoint(tp.Position, MakeGraphic.circle(7, c, 11, 1f, Color.White));
					coloured.sequenceNr = tp.sequenceNr;
					coloured.trackIndex = tp.trackIndex;
					coloured.elevation = tp.elevation;
					coloured.time = tp.time;
					coloured.status = tp.status;
					coloured.Tag = tp.Tag;
					tp = coloured;
				}
				list.Add(tp);
			}
			return list;
		}

		/// <summary>
		/// A route through the track's points, named p_name or else after the track; null when the
		/// track has fewer than two points.
		/// </summary>
		public static GeoRoute makeRouteFromTrack(Track p_track, string p_name)
		{
			if (p_track.TrackPoints.Count < 2) return null;
			GeoRoute route = new GeoRoute(p_track.TrackPoints.ConvertAll(tp => tp.Position), p_name ?? p_track.Name);
			route.Description = p_track.Description;
			return route;
		}

		/// <summary>
		/// A track through the route's points (numbered from 0), its length the route's Distance;
		/// with p_getElevations the elevations are asked from the elevation service. Null when the
		/// route has fewer than two points.
		/// </summary>
		public static Track makeTrackFromRoute(GeoRoute p_route, bool p_getElevations)
		{
			if (p_route.Points.Count < 2) return null;
			List<TrackPoint> trackpoints = new List<TrackPoint>();
			for (int i = 0; i < p_route.Points.Count; i++)
			{
				TrackPoint tp = new TrackPoint();
				tp.Position = p_route.Points[i];
				tp.sequenceNr = i;
				trackpoints.Add(tp);
			}
			Track track = new Track(trackpoints, p_route.Name, "", p_route.Distance);
			if (p_getElevations)
			{
				List<double> elevations = new trackElevationListGoogle().getElevationList(track);
				if (elevations.Count == trackpoints.Count)
				{
					for (int i = 0; i < trackpoints.Count; i++)
					{
						trackpoints[i].elevation = elevations[i];
					}
				}
			}
			return track;
		}

		// A straight two-point line (as for the anchor line), drawn with p_pen.
		public static GeoRoute MakeGeoLine(PointLatLng p_from, PointLatLng p_to, Pen p_pen)
		{
			GeoLine line = new GeoLine(new List<PointLatLng> { p_from, p_to }, "");
			line.Stroke = p_pen;
			return line;
		}

		/// <summary>
		/// A renumbered copy of a waypoint list entry (p_sequenceNr counts from 1) with the numbered
		/// marker image, its anchor and tooltip. A default name "Waypoint n" follows the new number.
		/// </summary>
		public static WayPoint createNewWaypoint(WayPoint p_wayPoint, int p_sequenceNr, string p_curveId)
		{
			string name = p_wayPoint.Name == "Waypoint " + p_wayPoint.SequenceNr.ToString() ? "Waypoint " + p_sequenceNr.ToString() : p_wayPoint.Name;
			WayPoint wp = new WayPoint(name, p_wayPoint.Position, p_sequenceNr, MakeGraphic.numberBitmap("wpt", p_sequenceNr), p_curveId);
			wp.Offset = (Point)wp.BackgroundImage.Tag;
			wp.Address = p_wayPoint.Address;
			wp.Description = p_wayPoint.Description;
			wp.Elevation = p_wayPoint.Elevation;
			wp.Status = p_wayPoint.Status;
			wp.Use = p_wayPoint.Use;
			wp.Tag = p_sequenceNr;
			wp.ToolTipText = wp.Name;
			wp.ToolTip.Font = new Font("Arial", 9F, FontStyle.Regular);
			return wp;
		}
	}
}
