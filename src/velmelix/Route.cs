using System.Collections.Generic;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// The hybrid route (MainForm.HrMain): its waypoints and the ordered segments between them.
	/// Segment i runs from Waypoints[i] to Waypoints[i + 1]; a segment's Index is its position in
	/// the route, and it is also found by its UniqueId.
	/// </summary>
	public class Route
	{
		readonly List<RouteSegment> segments = new List<RouteSegment>();

		public string Name { get; set; } = "";
		public List<WayPoint> Waypoints { get; set; } = new List<WayPoint>();
		public int SegmentCount { get { return segments.Count; } }

		public void AddWaypoint(WayPoint p_wayPoint)
		{
			Waypoints.Add(p_wayPoint);
		}

		public void AddRouteSegment(RouteSegment p_segment)
		{
			segments.Add(p_segment);
			Renumber();
		}

		public void InsertRouteSegment(RouteSegment p_segment, int p_index)
		{
			segments.Insert(p_index, p_segment);
			Renumber();
		}

		public void SetRouteSegmentByIndex(int p_index, RouteSegment p_segment)
		{
			segments[p_index] = p_segment;
			Renumber();
		}

		public RouteSegment GetRouteSegmentByIndex(int p_index)
		{
			return segments[p_index];
		}

		public int GetRouteSegmentIdByIndex(int p_index)
		{
			return segments[p_index].UniqueId;
		}

		// -1 when no segment has this id.
		public int GetRouteSegmentIndexById(int p_id)
		{
			return segments.FindIndex(s => s.UniqueId == p_id);
		}

		/// <summary>
		/// Removes the segment and returns its UniqueId; the waypoints are left as they are.
		/// </summary>
		public int RemoveRouteSegmentByIndex(int p_index)
		{
			int id = segments[p_index].UniqueId;
			segments.RemoveAt(p_index);
			Renumber();
			return id;
		}

		public int RemoveLastRouteSegment()
		{
			return RemoveRouteSegmentByIndex(segments.Count - 1);
		}

		public bool HasSegments()
		{
			return segments.Count > 0;
		}

		public bool SegmentHasPoints(int p_index)
		{
			return segments[p_index].Routepoints.Count > 0;
		}

		public int GetSegmentPointsCountByIndex(int p_index)
		{
			return segments[p_index].Routepoints.Count;
		}

		public void SetRouteType(int p_index, RouteTypes p_routeType)
		{
			segments[p_index].RouteType = p_routeType;
		}

		public List<RoutePoint> GetAllRoutepoints()
		{
			List<RoutePoint> all = new List<RoutePoint>();
			foreach (RouteSegment s in segments)
			{
				all.AddRange(s.Routepoints);
			}
			return all;
		}

		public PointLatLng GetRoutepointPosition(int p_segmentIndex, int p_pointIndex)
		{
			return segments[p_segmentIndex].Routepoints[p_pointIndex].Position;
		}

		public void SetPointPosition(int p_segmentIndex, int p_pointIndex, PointLatLng p_position)
		{
			segments[p_segmentIndex].SetRoutepointPostion(p_pointIndex, p_position);
		}

		public void InsertRoutepoint(int p_segmentIndex, int p_pointIndex, RoutePoint p_routepoint)
		{
			segments[p_segmentIndex].Routepoints.Insert(p_pointIndex, p_routepoint);
			segments[p_segmentIndex].RefreshPoints();
		}

		// The point is found by its segment id and its position there.
		public void RemoveRoutepoint(RoutePoint p_routepoint)
		{
			RouteSegment s = segments[GetRouteSegmentIndexById(p_routepoint.SegmentId)];
			s.Routepoints.RemoveAt(p_routepoint.Index);
			s.RefreshPoints();
		}

		public void AddRoutepoints(int p_segmentIndex, List<RoutePoint> p_routepoints)
		{
			segments[p_segmentIndex].Routepoints.AddRange(p_routepoints);
			segments[p_segmentIndex].RefreshPoints();
		}

		public void ClearRouteSegments()
		{
			segments.Clear();
		}

		public void Clear()
		{
			segments.Clear();
			Waypoints.Clear();
			Name = "";
		}

		void Renumber()
		{
			for (int i = 0; i < segments.Count; i++)
			{
				segments[i].Index = i;
				segments[i].RefreshPoints();
			}
		}
	}
}
