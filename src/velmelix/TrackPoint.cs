using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{
	/// <summary>
	/// A point of a track and its marker. sequenceNr is its position in the track's TrackPoints,
	/// trackIndex the track's position in MainForm.TrackList. status: "e" end, "i" intermediate,
	/// "m" moved, "n" new; lastEdit: "a" added, "m" moved, "d" deleted.
	/// </summary>
	public class TrackPoint : GMarkerGoogle
	{
		public int sequenceNr;
		public int trackIndex;
		public double elevation;
		public string time = "";
		public string status = "";
		public string lastEdit = "";

		// The marker's own image or type, kept so that a clone looks the same.
		readonly Bitmap bitmap;
		readonly GMarkerGoogleType type;

		public TrackPoint() : this(PointLatLng.Empty, GMarkerGoogleType.none)
		{
		}

		public TrackPoint(PointLatLng p_position, Bitmap p_bitmap) : base(p_position, p_bitmap)
		{
			bitmap = p_bitmap;
		}

		public TrackPoint(PointLatLng p_position, Bitmap p_bitmap, int p_sequenceNr) : this(p_position, p_bitmap)
		{
			sequenceNr = p_sequenceNr;
		}

		public TrackPoint(PointLatLng p_position, GMarkerGoogleType p_type) : base(p_position, p_type)
		{
			type = p_type;
		}

		public TrackPoint TrackpointClone()
		{
			TrackPoint clone = bitmap != null ? new TrackPoint(Position, bitmap) : new TrackPoint(Position, type);
			clone.sequenceNr = sequenceNr;
			clone.trackIndex = trackIndex;
			clone.elevation = elevation;
			clone.time = time;
			clone.status = status;
			clone.lastEdit = lastEdit;
			clone.Tag = Tag;
			clone.Offset = Offset;
			clone.Size = Size;
			return clone;
		}
	}
}
