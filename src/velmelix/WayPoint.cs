using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// A waypoint marker (also the route markers A and B and the hybrid route waypoints). It draws
	/// its BackgroundImage; the image's Tag may hold the anchor Point that callers use as Offset.
	/// Use: "rm" route marker, "hrm" hybrid route marker.
	/// </summary>
	public class WayPoint : GMapMarker
	{
		public string Name { get; set; } = "";
		public string Address { get; set; } = "";
		public string Description { get; set; } = "";
		public Bitmap BackgroundImage { get; set; }
		public string CurveId { get; set; } = "";
		public double Elevation { get; set; }
		public int SequenceNr { get; set; }
		public string Status { get; set; } = "";
		public string Use { get; set; } = "";

		public WayPoint() : base(PointLatLng.Empty)
		{
		}

		public WayPoint(string p_name, PointLatLng p_position, Bitmap p_bitmap) : this(p_name, p_position, 0, p_bitmap, "")
		{
		}

		public WayPoint(string p_name, PointLatLng p_position, int p_sequenceNr, Bitmap p_bitmap, string p_curveId) : base(p_position)
		{
			Name = p_name;
			SequenceNr = p_sequenceNr;
			BackgroundImage = p_bitmap;
			CurveId = p_curveId;
			Size = p_bitmap.Size;
			Offset = new Point(-Size.Width / 2, -Size.Height / 2);
		}

		public override void OnRender(Graphics g)
		{
			if (BackgroundImage != null)
			{
				g.DrawImage(BackgroundImage, LocalArea);
			}
		}

		public WayPoint WaypointClone()
		{
			WayPoint clone = BackgroundImage != null ? new WayPoint(Name, Position, SequenceNr, BackgroundImage, CurveId) : new WayPoint();
			clone.Position = Position;
			clone.Name = Name;
			clone.Address = Address;
			clone.Description = Description;
			clone.CurveId = CurveId;
			clone.Elevation = Elevation;
			clone.SequenceNr = SequenceNr;
			clone.Status = Status;
			clone.Use = Use;
			clone.Offset = Offset;
			clone.Size = Size;
			clone.Tag = Tag;
			clone.ToolTipMode = ToolTipMode;
			clone.ToolTipText = ToolTipText;
			if (ToolTip != null && clone.ToolTip != null)
			{
				clone.ToolTip.Font = ToolTip.Font;
				clone.ToolTip.Stroke = ToolTip.Stroke;
			}
			return clone;
		}

		/// <summary>
		/// Gives a hybrid route waypoint its tooltip box and text; returns the same waypoint.
		/// </summary>
		public static WayPoint AddHrWaypointTooltip(WayPoint p_wayPoint)
		{
			p_wayPoint.ToolTip = new GMapToolTip(p_wayPoint);
			p_wayPoint.ToolTip.Stroke = new Pen(Color.DarkBlue, 1f);
			p_wayPoint.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
			p_wayPoint.ToolTip.Format.Alignment = StringAlignment.Near;
			p_wayPoint.ToolTipText = db_manage.makeTooltipText("HRwpt", "Point " + p_wayPoint.SequenceNr.ToString(),
				p_wayPoint.Name, p_wayPoint.Address, p_wayPoint.Description, "", "", 9999,
				general.PointLatLonString(p_wayPoint.Position, " / "));
			return p_wayPoint;
		}
	}
}
