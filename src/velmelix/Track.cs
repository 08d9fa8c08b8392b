using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// A track: its TrackPoints, and as a route on the map the line through their positions.
	/// Index is the track's position in MainForm.TrackList.
	/// </summary>
	public class Track : GeoRoute
	{
		public List<TrackPoint> TrackPoints { get; set; }
		// Length in km, as stored by the callers; Distance is measured along the line.
		public double Length { get; set; }

		public Track(List<PointLatLng> p_points, string p_name) : base(p_points, p_name)
		{
			TrackPoints = new List<TrackPoint>();
			RouteType = RouteTypes.Track;
			Description = "";
		}

		public Track(List<TrackPoint> p_trackPoints, string p_name) : this(p_trackPoints, p_name, "")
		{
		}

		public Track(List<TrackPoint> p_trackPoints, string p_name, string p_description)
			: this(p_trackPoints, p_name, p_description, 0)
		{
			Length = Distance;
		}

		public Track(List<TrackPoint> p_trackPoints, string p_name, string p_description, double p_length)
			: base(p_trackPoints.ConvertAll(tp => tp.Position), p_name)
		{
			TrackPoints = new List<TrackPoint>(p_trackPoints);
			RouteType = RouteTypes.Track;
			Description = p_description;
			Length = p_length;
		}

		public void AddTrackpoint(TrackPoint p_trackPoint)
		{
			TrackPoints.Add(p_trackPoint);
			Points.Add(p_trackPoint.Position);
		}

		/// <summary>
		/// Deep copy for undo/redo and painting: new point objects, and a line rebuilt from the
		/// current TrackPoints. Tag holds Index, by which the painted copy is found again.
		/// </summary>
		public Track TrackClone()
		{
			Track clone = new Track(TrackPoints.ConvertAll(tp => tp.TrackpointClone()), Name, Description, Length);
			if (TrackPoints.Count == 0)
			{
				clone.Points.AddRange(Points);
			}
			clone.RouteType = RouteType;
			clone.Stroke = (Pen)Stroke.Clone();
			clone.Index = Index;
			clone.Tag = Index;
			clone.UniqueId = UniqueId;
			clone.GroupId = GroupId;
			clone.ToolTipText = ToolTipText;
			clone.RouteProvider = RouteProvider;
			clone.IsVisible = IsVisible;
			clone.IsHitTestVisible = IsHitTestVisible;
			return clone;
		}
	}
}
