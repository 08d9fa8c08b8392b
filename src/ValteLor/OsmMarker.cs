using System.Drawing;
using System.Drawing.Drawing2D;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace ValteLor
{
	/// <summary>
	/// A marker for an OpenStreetMap feature (node, or the centre of a way or relation); the OSM
	/// windows select the feature in their lists by OsmFeature.Id.
	/// </summary>
	public class OsmMarker : GMapMarker
	{
		public class Feature { public string Id; }

		readonly Bitmap bitmap;

		public Feature OsmFeature { get; set; }

		// Without a bitmap the marker draws a small orange dot.
		public OsmMarker(PointLatLng p_position, Bitmap p_bitmap = null) : base(p_position)
		{
			bitmap = p_bitmap;
			Size = p_bitmap != null ? p_bitmap.Size : new Size(11, 11);
			Offset = new Point(-Size.Width / 2, -Size.Height / 2);
			OsmFeature = new Feature();
		}

		public override void OnRender(Graphics g)
		{
			if (bitmap != null)
			{
				g.DrawImage(bitmap, LocalArea);
				return;
			}
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.FillEllipse(Brushes.DarkOrange, LocalArea);
			g.DrawEllipse(Pens.White, LocalArea);
		}
	}
}
