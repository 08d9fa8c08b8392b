using System.Collections.Generic;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// A leg of a hybrid route: its Routepoints, and as a route on the map the line through them.
	/// Every point carries the segment's UniqueId and its own position in Routepoints.
	/// </summary>
	public class RouteSegment : GeoRoute
	{
		public List<RoutePoint> Routepoints { get; }

		public RouteSegment() : base("")
		{
			Routepoints = new List<RoutePoint>();
		}

		public RouteSegment(List<PointLatLng> p_points, string p_name, RouteTypes p_routeType, string p_routeProvider)
			: this(p_points.ConvertAll(p => new RoutePoint(p, null)), p_name, p_routeType, p_routeProvider)
		{
		}

		// The list is copied; the point objects are taken over (manual points stay the markers).
		public RouteSegment(List<RoutePoint> p_routepoints, string p_name, RouteTypes p_routeType, string p_routeProvider)
			: base(geoTools.RoutepointListToPointLatLngList(p_routepoints), p_name, p_routeType, p_routeProvider)
		{
			Routepoints = new List<RoutePoint>(p_routepoints);
			RefreshPoints();
		}

		public void SetRoutepointPostion(int p_index, PointLatLng p_position)
		{
			Routepoints[p_index].Position = p_position;
			RefreshPoints();
		}

		// Renumbers the points and redraws the line from them, after any change to Routepoints.
		internal void RefreshPoints()
		{
			Points.Clear();
			for (int i = 0; i < Routepoints.Count; i++)
			{
				Routepoints[i].Index = i;
				Routepoints[i].SegmentId = UniqueId;
				Points.Add(Routepoints[i].Position);
			}
		}
	}
}
