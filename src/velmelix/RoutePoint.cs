using System.Drawing;
using System.Drawing.Drawing2D;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace velmelix
{
	/// <summary>
	/// A point of a hybrid route segment, and its draggable marker. Index is its position in the
	/// segment (or in MainForm.HrManualRoutePointList), SegmentId the UniqueId of its segment;
	/// SegmentId 0 means a loose manual point that belongs to no segment yet. Id is unique.
	/// </summary>
	public class RoutePoint : GMapMarker
	{
		static int lastId;
		readonly Bitmap bitmap;

		public int Id { get; }
		public int Index { get; set; }
		public int SegmentId { get; set; }
		public double Elevation { get; set; }

		public RoutePoint() : this(PointLatLng.Empty, null)
		{
		}

		// Without a bitmap the point draws a small purple dot.
		public RoutePoint(PointLatLng p_position, Bitmap p_bitmap) : base(p_position)
		{
			Id = ++lastId;
			bitmap = p_bitmap;
			Size = p_bitmap != null ? p_bitmap.Size : new Size(15, 15);
			Offset = new Point(-Size.Width / 2, -Size.Height / 2);
		}

		public static RoutePoint MakeHrManualRoutepoint(PointLatLng p_position, int p_index)
		{
			RoutePoint routepoint = new RoutePoint(p_position, null);
			routepoint.Index = p_index;
			routepoint.ToolTipText = "Point " + p_index.ToString();
			return routepoint;
		}

		public override void OnRender(Graphics g)
		{
			if (bitmap != null)
			{
				g.DrawImage(bitmap, LocalArea);
				return;
			}
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush b = new SolidBrush(Color.Purple))
			{
				g.FillEllipse(b, LocalPosition.X + Size.Width / 2 - 3, LocalPosition.Y + Size.Height / 2 - 3, 7, 7);
			}
		}
	}
}
