using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace velmelix
{
	public static class GmapOverrides
	{
		/// <summary>
		/// Like GMapControl.ZoomAndCenterRoutes, over the visible routes of two overlays together:
		/// centres on their bounding box at the largest zoom at which it fits the control.
		/// </summary>
		public static void ZoomAndCenterRoutes(GMapControl p_map, string p_overlayId1, string p_overlayId2)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			foreach (GMapOverlay o in p_map.Overlays)
			{
				if (o.Id != p_overlayId1 && o.Id != p_overlayId2) continue;
				foreach (GMapRoute r in o.Routes)
				{
					if (r.IsVisible) points.AddRange(r.Points);
				}
			}
			if (points.Count == 0) return;
			double top = points[0].Lat, bottom = top, left = points[0].Lng, right = left;
			foreach (PointLatLng p in points)
			{
				top = Math.Max(top, p.Lat);
				bottom = Math.Min(bottom, p.Lat);
				left = Math.Min(left, p.Lng);
				right = Math.Max(right, p.Lng);
			}
			// Pixel size of the box at the present zoom; each zoom step doubles it.
			GPoint tl = p_map.FromLatLngToLocal(new PointLatLng(top, left));
			GPoint rb = p_map.FromLatLngToLocal(new PointLatLng(bottom, right));
			double fit = Math.Min(p_map.ClientSize.Width / Math.Max(1.0, rb.X - tl.X), p_map.ClientSize.Height / Math.Max(1.0, rb.Y - tl.Y));
			int zoom = (int)Math.Floor(p_map.Zoom + Math.Log(fit, 2));
			p_map.Position = new PointLatLng((top + bottom) / 2, (left + right) / 2);
			p_map.Zoom = Math.Max(p_map.MinZoom, Math.Min(p_map.MaxZoom, zoom));
		}
	}
}
