// Stand-in for GMap.NET (WinForms map control): no tiles, a graticule under the overlays.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.ObjectModel;

namespace GMap.NET.WindowsForms
{
	public delegate void PositionChanged(PointLatLng point);
	public delegate void MapDrag();
	public delegate void MapZoomChanged();
	public delegate void RouteEnter(GMapRoute item);
	public delegate void RouteLeave(GMapRoute item);
	public delegate void PolygonEnter(GMapPolygon item);
	public delegate void PolygonLeave(GMapPolygon item);
	public delegate void SelectionChange(RectLatLng selection, bool zoomToFit);

	public enum HelperLineOptions
	{
		DontShow
	}

	public enum MapCenterMarkerStyles
	{
		Cross,
		Circle,
		None
	}

	public class GMapControl : UserControl
	{
		PointLatLng position;
		double zoom = 2;
		int minZoom = 2, maxZoom = 17;
		GMapProvider mapProvider = GMapProviders.OpenStreetMap;
		RectLatLng selectedArea;
		bool dragging, selecting;
		Point dragStart, dragLast;
		double dragCenterX, dragCenterY;
		PointLatLng selectionStart;

		public GMapControl()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			Overlays.CollectionChanged += (s, e) =>
			{
				if (e.OldItems != null) foreach (GMapOverlay o in e.OldItems) if (o.Control == this) o.Control = null;
				if (e.NewItems != null) foreach (GMapOverlay o in e.NewItems) o.Control = this;
				Repaint();
			};
		}

		public event PositionChanged OnPositionChanged;
		public event MapDrag OnMapDrag;
		public event MapZoomChanged OnMapZoomChanged;
		public event RouteEnter OnRouteEnter;
		public event RouteLeave OnRouteLeave;
		public event PolygonEnter OnPolygonEnter;
		public event PolygonLeave OnPolygonLeave;
		public event SelectionChange OnSelectionChange;

		public ObservableCollectionThreadSafe<GMapOverlay> Overlays { get; } = new ObservableCollectionThreadSafe<GMapOverlay>();

		/// <summary>
		/// Bearing is only stored: drawing and the coordinate conversions ignore it, whereas
		/// GMap.NET rotates the map and its point conversions by it.
		/// </summary>
		public float Bearing { get; set; }
		public bool CanDragMap { get; set; } = true;
		public MouseButtons DragButton { get; set; } = MouseButtons.Right;
		// When true a selection grows without Alt or Shift held.
		public bool DisableAltForSelection { get; set; }
		public bool DisableFocusOnMouseEnter { get; set; }
		public bool IgnoreMarkerOnMouseWheel { get; set; }
		public bool MouseWheelZoomEnabled { get; set; } = true;
		public MouseWheelZoomType MouseWheelZoomType { get; set; } = MouseWheelZoomType.MousePositionAndCenter;
		public bool MarkersEnabled { get; set; } = true;
		public bool RoutesEnabled { get; set; } = true;
		public bool PolygonsEnabled { get; set; } = true;
		public Color EmptyTileColor { get; set; } = Color.Navy;
		public string EmptyTileText { get; set; } = "We are sorry, but we don't have imagery at this zoom level for this region.";
		public Pen EmptyTileBorders { get; set; } = new Pen(Color.White, 1);
		public bool ShowTileGridLines { get; set; }
		public Color SelectedAreaFillColor { get; set; } = Color.FromArgb(33, Color.RoyalBlue);
		public Color MapCenterMarkerColor { get; set; } = Color.Red;
		public int MapCenterMarkerSize { get; set; } = 10;
		public int MapCenterMarkerLineWidth { get; set; } = 1;
		public MapCenterMarkerStyles MapCenterMarkerStyle { get; set; } = MapCenterMarkerStyles.Cross;
		public ScaleModes ScaleMode { get; set; } = ScaleModes.Integer;
		public HelperLineOptions HelperLineOption { get; set; }
		// Tile settings: kept for the callers, there are no tiles to apply them to.
		public bool GrayScaleMode { get; set; }
		public bool NegativeMode { get; set; }
		public int LevelsKeepInMemmory { get; set; }
		public int RetryLoadTile { get; set; }

		public GMapProvider MapProvider
		{
			get { return mapProvider; }
			set { mapProvider = value; Repaint(); }
		}

		public int MinZoom
		{
			get { return minZoom; }
			set { minZoom = value; }
		}

		public int MaxZoom
		{
			get { return maxZoom; }
			set { maxZoom = value; }
		}

		public double Zoom
		{
			get { return zoom; }
			set
			{
				double z = Math.Max(minZoom, Math.Min(maxZoom, value));
				if (ScaleMode == ScaleModes.Integer) z = Math.Round(z);
				if (z == zoom) return;
				zoom = z;
				Repaint();
				OnMapZoomChanged?.Invoke();
			}
		}

		public PointLatLng Position
		{
			get { return position; }
			set
			{
				position = value;
				Repaint();
				OnPositionChanged?.Invoke(position);
			}
		}

		public RectLatLng SelectedArea
		{
			get { return selectedArea; }
			set { selectedArea = value; Repaint(); }
		}

		public RectLatLng ViewArea
		{
			get { return RectLatLng.FromCorners(FromLocalToLatLng(0, 0), FromLocalToLatLng(W, H)); }
		}

		int W { get { return ClientSize.Width; } }
		int H { get { return ClientSize.Height; } }
		View P { get { return new View(mapProvider.Projection, zoom, position, W, H); } }

		public GPoint FromLatLngToLocal(PointLatLng point)
		{
			return P.ToLocal(point);
		}

		public PointLatLng FromLocalToLatLng(int x, int y)
		{
			return P.ToLatLng(x, y);
		}

		/// <summary>
		/// Only repaints, since there are no tiles to load again; in GMap.NET this reloads the map
		/// tiles.
		/// </summary>
		public void ReloadMap()
		{
			Repaint();
		}

		// Largest zoom at which the rectangle fits, centred on its middle.
		public bool SetZoomToFitRect(RectLatLng rect)
		{
			if (rect.IsEmpty) return false;
			int z = maxZoom;
			while (z > minZoom)
			{
				View p = new View(mapProvider.Projection, z, rect.LocationMiddle, W, H);
				GPoint tl = p.ToLocal(rect.LocationTopLeft), rb = p.ToLocal(rect.LocationRightBottom);
				if (rb.X - tl.X <= W && rb.Y - tl.Y <= H) break;
				z--;
			}
			Position = rect.LocationMiddle;
			Zoom = z;
			return true;
		}

		// A null id takes every overlay.
		public bool ZoomAndCenterMarkers(string overlayId)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			foreach (GMapOverlay o in Overlays.Snapshot())
			{
				if (overlayId != null && o.Id != overlayId) continue;
				foreach (GMapMarker m in o.Markers.Snapshot())
				{
					if (m.IsVisible) points.Add(m.Position);
				}
			}
			return ZoomAndCenter(points);
		}

		public bool ZoomAndCenterRoutes(string overlayId)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			foreach (GMapOverlay o in Overlays.Snapshot())
			{
				if (overlayId != null && o.Id != overlayId) continue;
				foreach (GMapRoute r in o.Routes.Snapshot())
				{
					if (r.IsVisible) points.AddRange(r.Points);
				}
			}
			return ZoomAndCenter(points);
		}

		bool ZoomAndCenter(List<PointLatLng> points)
		{
			if (points.Count == 0) return false;
			PointLatLng a = points[0], b = points[0];
			foreach (PointLatLng p in points)
			{
				a = new PointLatLng(Math.Max(a.Lat, p.Lat), Math.Min(a.Lng, p.Lng));
				b = new PointLatLng(Math.Min(b.Lat, p.Lat), Math.Max(b.Lng, p.Lng));
			}
			RectLatLng r = RectLatLng.FromCorners(a, b);
			if (r.IsEmpty || (r.WidthLng == 0 && r.HeightLat == 0))
			{
				Position = a;
				return true;
			}
			return SetZoomToFitRect(r);
		}

		public void UpdateMarkerLocalPosition(GMapMarker marker)
		{
			GPoint p = FromLatLngToLocal(marker.Position);
			marker.LocalPosition = new Point((int)p.X + marker.Offset.X, (int)p.Y + marker.Offset.Y);
		}

		public void UpdateRouteLocalPosition(GMapRoute route)
		{
			route.LocalPoints = ToLocal(route.Points);
		}

		Point[] ToLocal(List<PointLatLng> points)
		{
			View p = P;
			Point[] result = new Point[points.Count];
			for (int i = 0; i < result.Length; i++)
			{
				GPoint g = p.ToLocal(points[i]);
				result[i] = new Point((int)g.X, (int)g.Y);
			}
			return result;
		}

		// The control as painted, overlays and Paint handlers included.
		public Image ToImage()
		{
			Bitmap bmp = new Bitmap(Math.Max(1, W), Math.Max(1, H));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				OnPaint(new PaintEventArgs(g, new Rectangle(0, 0, bmp.Width, bmp.Height)));
			}
			return bmp;
		}

		internal void Repaint()
		{
			if (IsHandleCreated) Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(EmptyTileColor);
			DrawGraticule(g);
			foreach (GMapOverlay o in Overlays.Snapshot())
			{
				if (o.IsVisibile) DrawOverlay(g, o);
			}
			DrawSelection(g);
			DrawCenterMarker(g);
			base.OnPaint(e);
		}

		void DrawGraticule(Graphics g)
		{
			if (ShowTileGridLines)
			{
				double x0, y0;
				mapProvider.Projection.ToPixel(position, zoom, out x0, out y0);
				int ox = (int)Math.Round(W / 2 - x0 % 256), oy = (int)Math.Round(H / 2 - y0 % 256);
				for (int x = (ox % 256 + 256) % 256; x < W; x += 256) g.DrawLine(EmptyTileBorders, x, 0, x, H);
				for (int y = (oy % 256 + 256) % 256; y < H; y += 256) g.DrawLine(EmptyTileBorders, 0, y, W, y);
			}
			RectLatLng v = ViewArea;
			double step = 90;
			foreach (double s in new[] { 45, 30, 10, 5, 2, 1, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01, 0.005, 0.002, 0.001, 0.0005, 0.0002, 0.0001 })
			{
				if (v.WidthLng / s > 8) break;
				step = s;
			}
			using (Pen pen = new Pen(Color.FromArgb(90, Color.DimGray)))
			using (Font font = new Font(FontFamily.GenericSansSerif, 7))
			{
				for (double lng = Math.Ceiling(v.Left / step) * step; lng <= v.Right; lng += step)
				{
					int x = (int)FromLatLngToLocal(new PointLatLng(v.LocationMiddle.Lat, lng)).X;
					g.DrawLine(pen, x, 0, x, H);
					g.DrawString(Math.Round(lng, 4).ToString(), font, Brushes.DimGray, x + 2, 2);
				}
				for (double lat = Math.Ceiling(v.Bottom / step) * step; lat <= v.Top; lat += step)
				{
					int y = (int)FromLatLngToLocal(new PointLatLng(lat, v.LocationMiddle.Lng)).Y;
					g.DrawLine(pen, 0, y, W, y);
					g.DrawString(Math.Round(lat, 4).ToString(), font, Brushes.DimGray, 2, y + 2);
				}
				// The text is drawn in the lower right corner on every paint, whatever the zoom or
				// region; GMap.NET shows it only on tiles for which the provider has no imagery.
				if (!string.IsNullOrEmpty(EmptyTileText))
				{
					g.DrawString(EmptyTileText, font, Brushes.DimGray, W - g.MeasureString(EmptyTileText, font).Width - 4, H - 14);
				}
			}
		}

		void DrawOverlay(Graphics g, GMapOverlay o)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (PolygonsEnabled)
			{
				foreach (GMapPolygon p in o.Polygons.Snapshot())
				{
					if (!p.IsVisible) continue;
					p.LocalPoints = ToLocal(p.Points);
					if (p.LocalPoints.Length < 2) continue;
					if (p.Fill != null && p.LocalPoints.Length > 2) g.FillPolygon(p.Fill, p.LocalPoints);
					if (p.Stroke != null) g.DrawPolygon(p.Stroke, p.LocalPoints);
				}
			}
			if (RoutesEnabled)
			{
				foreach (GMapRoute r in o.Routes.Snapshot())
				{
					if (!r.IsVisible) continue;
					UpdateRouteLocalPosition(r);
					if (r.LocalPoints.Length > 1 && r.Stroke != null) g.DrawLines(r.Stroke, r.LocalPoints);
				}
			}
			if (MarkersEnabled)
			{
				GMapMarker[] markers = o.Markers.Snapshot();
				foreach (GMapMarker m in markers)
				{
					if (!m.IsVisible) continue;
					UpdateMarkerLocalPosition(m);
					m.OnRender(g);
				}
				foreach (GMapMarker m in markers)
				{
					if (m.IsVisible && m.ToolTip != null && !string.IsNullOrEmpty(m.ToolTipText) &&
						(m.ToolTipMode == MarkerTooltipMode.Always || (m.ToolTipMode == MarkerTooltipMode.OnMouseOver && m.IsMouseOver)))
					{
						m.ToolTip.OnRender(g, m.ToolTipText);
					}
				}
			}
		}

		void DrawSelection(Graphics g)
		{
			if (selectedArea.IsEmpty) return;
			GPoint a = FromLatLngToLocal(selectedArea.LocationTopLeft), b = FromLatLngToLocal(selectedArea.LocationRightBottom);
			Rectangle r = new Rectangle((int)a.X, (int)a.Y, (int)(b.X - a.X), (int)(b.Y - a.Y));
			using (Brush fill = new SolidBrush(SelectedAreaFillColor))
			{
				g.FillRectangle(fill, r);
			}
			using (Pen pen = new Pen(Color.FromArgb(180, Color.RoyalBlue), 2))
			{
				g.DrawRectangle(pen, r);
			}
		}

		void DrawCenterMarker(Graphics g)
		{
			if (MapCenterMarkerStyle == MapCenterMarkerStyles.None) return;
			int cx = W / 2, cy = H / 2, h = MapCenterMarkerSize / 2;
			using (Pen pen = new Pen(MapCenterMarkerColor, MapCenterMarkerLineWidth))
			{
				if (MapCenterMarkerStyle == MapCenterMarkerStyles.Cross)
				{
					g.DrawLine(pen, cx - h, cy, cx + h, cy);
					g.DrawLine(pen, cx, cy - h, cx, cy + h);
				}
				else
				{
					g.DrawEllipse(pen, cx - h, cy - h, 2 * h, 2 * h);
				}
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			if (!DisableFocusOnMouseEnter) Focus();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// A press on a marker is left to the marker's handlers.
			if (MouseIsOverMarker()) return;
			if (e.Button == DragButton && CanDragMap)
			{
				dragging = true;
				dragStart = dragLast = e.Location;
				mapProvider.Projection.ToPixel(position, zoom, out dragCenterX, out dragCenterY);
			}
			else
			{
				selecting = true;
				selectionStart = FromLocalToLatLng(e.X, e.Y);
				SelectedArea = RectLatLng.Empty;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// The program's handler runs first: it may turn selection growth off for this drag.
			base.OnMouseMove(e);
			Keys mod = ModifierKeys;
			if (selecting && (mod == Keys.Alt || mod == Keys.Shift || DisableAltForSelection))
			{
				SelectedArea = RectLatLng.FromCorners(selectionStart, FromLocalToLatLng(e.X, e.Y));
			}
			else if (dragging && CanDragMap)
			{
				if (e.Location == dragLast) return;
				dragLast = e.Location;
				Position = mapProvider.Projection.FromPixel(dragCenterX - (e.X - dragStart.X), dragCenterY - (e.Y - dragStart.Y), zoom);
				OnMapDrag?.Invoke();
			}
			else
			{
				dragging = false;
				HitTest(e.Location);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Fires only when a move gave the selection its second corner.
			bool selected = selecting && !selectedArea.IsEmpty;
			dragging = false;
			selecting = false;
			if (selected)
			{
				if (selectedArea.WidthLng == 0 || selectedArea.HeightLat == 0) selectedArea = RectLatLng.Empty;
				Repaint();
				OnSelectionChange?.Invoke(selectedArea, false);
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!MouseWheelZoomEnabled || e.Delta == 0) return;
			if (!IgnoreMarkerOnMouseWheel && MouseIsOverMarker()) return;
			PointLatLng under = FromLocalToLatLng(e.X, e.Y);
			double newZoom = Math.Max(minZoom, Math.Min(maxZoom, zoom + Math.Sign(e.Delta)));
			if (newZoom == zoom) return;
			if (MouseWheelZoomType == MouseWheelZoomType.MousePositionAndCenter)
			{
				position = under;
				Zoom = newZoom;
				OnPositionChanged?.Invoke(position);
			}
			else
			{
				// keep the point under the mouse where it is
				double ux, uy;
				mapProvider.Projection.ToPixel(under, newZoom, out ux, out uy);
				position = mapProvider.Projection.FromPixel(ux - (e.X - W / 2.0), uy - (e.Y - H / 2.0), newZoom);
				Zoom = newZoom;
				OnPositionChanged?.Invoke(position);
			}
		}

		bool MouseIsOverMarker()
		{
			foreach (GMapOverlay o in Overlays.Snapshot())
			{
				foreach (GMapMarker m in o.Markers.Snapshot())
				{
					if (m.IsMouseOver) return true;
				}
			}
			return false;
		}

		// Sets IsMouseOver on every item under the mouse and raises the enter/leave events.
		void HitTest(Point pt)
		{
			bool changed = false;
			foreach (GMapOverlay o in Overlays.Snapshot())
			{
				bool live = o.IsVisibile;
				foreach (GMapMarker m in o.Markers.Snapshot())
				{
					UpdateMarkerLocalPosition(m);
					bool over = live && MarkersEnabled && m.IsVisible && m.LocalArea.Contains(pt);
					if (over != m.IsMouseOver)
					{
						m.IsMouseOver = over;
						changed = true;
					}
				}
				foreach (GMapRoute r in o.Routes.Snapshot())
				{
					UpdateRouteLocalPosition(r);
					bool over = live && RoutesEnabled && r.IsVisible && r.IsHitTestVisible && NearLine(r.LocalPoints, pt, r.Stroke, false);
					if (over == r.IsMouseOver) continue;
					r.IsMouseOver = over;
					if (over) OnRouteEnter?.Invoke(r);
					else OnRouteLeave?.Invoke(r);
				}
				foreach (GMapPolygon p in o.Polygons.Snapshot())
				{
					p.LocalPoints = ToLocal(p.Points);
					bool over = live && PolygonsEnabled && p.IsVisible && p.IsHitTestVisible &&
						(Inside(p.LocalPoints, pt) || NearLine(p.LocalPoints, pt, p.Stroke, true));
					if (over == p.IsMouseOver) continue;
					p.IsMouseOver = over;
					if (over) OnPolygonEnter?.Invoke(p);
					else OnPolygonLeave?.Invoke(p);
				}
			}
			if (changed) Repaint();
		}

		static bool NearLine(Point[] pts, Point pt, Pen stroke, bool closed)
		{
			double tolerance = Math.Max(3, (stroke == null ? 1 : stroke.Width) / 2 + 2);
			int n = closed ? pts.Length : pts.Length - 1;
			for (int i = 0; i < n; i++)
			{
				Point a = pts[i], b = pts[(i + 1) % pts.Length];
				double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
				double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / len));
				double ex = a.X + t * dx - pt.X, ey = a.Y + t * dy - pt.Y;
				if (ex * ex + ey * ey <= tolerance * tolerance) return true;
			}
			return false;
		}

		static bool Inside(Point[] pts, Point pt)
		{
			bool inside = false;
			for (int i = 0, j = pts.Length - 1; i < pts.Length; j = i++)
			{
				if ((pts[i].Y > pt.Y) != (pts[j].Y > pt.Y) &&
					pt.X < (double)(pts[j].X - pts[i].X) * (pt.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
				{
					inside = !inside;
				}
			}
			return inside;
		}

		// The projection at one zoom and centre, for a view of the given size.
		struct View
		{
			readonly PureProjection proj;
			readonly double zoom, cx, cy, w, h;

			internal View(PureProjection proj, double zoom, PointLatLng center, int width, int height)
			{
				this.proj = proj;
				this.zoom = zoom;
				proj.ToPixel(center, zoom, out cx, out cy);
				w = width;
				h = height;
			}

			internal GPoint ToLocal(PointLatLng p)
			{
				double x, y;
				proj.ToPixel(p, zoom, out x, out y);
				return new GPoint((long)Math.Round(x - cx + w / 2), (long)Math.Round(y - cy + h / 2));
			}

			internal PointLatLng ToLatLng(int x, int y)
			{
				return proj.FromPixel(x - w / 2 + cx, y - h / 2 + cy, zoom);
			}
		}
	}
}
