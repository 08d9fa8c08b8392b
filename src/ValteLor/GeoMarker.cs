using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace ValteLor
{
	/// <summary>
	/// A marker drawn with a bitmap (the coloured pushpins, map-object labels). UniqueId links it to
	/// the surface or line it belongs to.
	/// </summary>
	public class GeoMarker : GMapMarker
	{
		readonly Bitmap bitmap;

		public int UniqueId { get; set; }

		// p_kind ("pushpin", "label") says what the marker is for; the callers set size and anchor.
		public GeoMarker(PointLatLng p_position, Bitmap p_bitmap, string p_kind) : base(p_position)
		{
			bitmap = p_bitmap;
			Size = p_bitmap.Size;
			Offset = new Point(-Size.Width / 2, -Size.Height / 2);
			UniqueId = GeoRoute.GetRandomNumber();
		}

		public override void OnRender(Graphics g)
		{
			g.DrawImage(bitmap, LocalArea);
		}
	}
}
