// Stand-in for GMap.NET (overlays): overlay, markers, routes, polygons, tooltip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using GMap.NET.ObjectModel;

namespace GMap.NET.ObjectModel
{
	// Changes and snapshots are taken under one lock, so painting can read while another thread adds.
	public class ObservableCollectionThreadSafe<T> : ObservableCollection<T>
	{
		readonly object sync = new object();

		protected override void InsertItem(int index, T item) { lock (sync) base.InsertItem(index, item); }
		protected override void RemoveItem(int index) { lock (sync) base.RemoveItem(index); }
		protected override void SetItem(int index, T item) { lock (sync) base.SetItem(index, item); }
		// Cleared one by one, so listeners learn which items left.
		protected override void ClearItems() { lock (sync) while (Count > 0) RemoveItem(Count - 1); }

		internal T[] Snapshot()
		{
			lock (sync)
			{
				T[] items = new T[Count];
				CopyTo(items, 0);
				return items;
			}
		}
	}
}

namespace GMap.NET
{
	public class MapRoute
	{
		public MapRoute(string name)
		{
			Name = name;
			Points = new List<PointLatLng>();
		}

		public MapRoute(IEnumerable<PointLatLng> points, string name)
		{
			Name = name;
			Points = new List<PointLatLng>(points);
		}

		public List<PointLatLng> Points { get; }
		public string Name { get; set; }
		public object Tag { get; set; }

		public PointLatLng? From { get { return Points.Count > 0 ? Points[0] : (PointLatLng?)null; } }
		public PointLatLng? To { get { return Points.Count > 0 ? Points[Points.Count - 1] : (PointLatLng?)null; } }

		// Length along the points in km.
		public double Distance
		{
			get
			{
				double d = 0;
				for (int i = 1; i < Points.Count; i++)
				{
					d += PureProjection.Mercator.GetDistance(Points[i - 1], Points[i]);
				}
				return d;
			}
		}

		public void Clear()
		{
			Points.Clear();
		}
	}
}

namespace GMap.NET.WindowsForms
{
	public enum MarkerTooltipMode
	{
		OnMouseOver,
		Never,
		Always
	}

	public class GMapOverlay
	{
		bool isVisible = true;

		public GMapOverlay(string id)
		{
			Id = id;
			Markers.CollectionChanged += (s, e) => ItemsChanged(e);
			Routes.CollectionChanged += (s, e) => ItemsChanged(e);
			Polygons.CollectionChanged += (s, e) => ItemsChanged(e);
		}

		public string Id { get; }
		public GMapControl Control { get; internal set; }
		public ObservableCollectionThreadSafe<GMapMarker> Markers { get; } = new ObservableCollectionThreadSafe<GMapMarker>();
		public ObservableCollectionThreadSafe<GMapRoute> Routes { get; } = new ObservableCollectionThreadSafe<GMapRoute>();
		public ObservableCollectionThreadSafe<GMapPolygon> Polygons { get; } = new ObservableCollectionThreadSafe<GMapPolygon>();

		public bool IsVisibile
		{
			get { return isVisible; }
			set { isVisible = value; Control?.Repaint(); }
		}

		public void Clear()
		{
			Markers.Clear();
			Routes.Clear();
			Polygons.Clear();
		}

		void ItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (object o in e.OldItems)
				{
					SetOverlay(o, this, null);
				}
			}
			if (e.NewItems != null)
			{
				foreach (object o in e.NewItems)
				{
					SetOverlay(o, null, this);
				}
			}
			Control?.Repaint();
		}

		// On removal the link is dropped only if the item still points at this overlay.
		static void SetOverlay(object item, GMapOverlay from, GMapOverlay to)
		{
			if (item is GMapMarker m && (from == null || m.Overlay == from)) m.Overlay = to;
			else if (item is GMapRoute r && (from == null || r.Overlay == from)) r.Overlay = to;
			else if (item is GMapPolygon p && (from == null || p.Overlay == from)) p.Overlay = to;
		}
	}

	public class GMapRoute : MapRoute
	{
		bool isVisible = true;

		public GMapRoute(string name) : base(name)
		{
		}

		public GMapRoute(IEnumerable<PointLatLng> points, string name) : base(points, name)
		{
		}

		public Pen Stroke { get; set; } = new Pen(Color.FromArgb(144, Color.MidnightBlue), 5);
		public bool IsHitTestVisible { get; set; }
		public bool IsMouseOver { get; internal set; }
		public GMapOverlay Overlay { get; internal set; }
		public string RouteProvider { get; set; }

		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; Overlay?.Control?.Repaint(); }
		}

		internal Point[] LocalPoints = new Point[0];
	}

	public class GMapPolygon : MapRoute
	{
		bool isVisible = true;

		public GMapPolygon(List<PointLatLng> points, string name) : base(points, name)
		{
		}

		public Pen Stroke { get; set; } = new Pen(Color.FromArgb(155, Color.MidnightBlue), 5);
		public Brush Fill { get; set; } = new SolidBrush(Color.FromArgb(155, Color.AliceBlue));
		public bool IsHitTestVisible { get; set; }
		public bool IsMouseOver { get; internal set; }
		public GMapOverlay Overlay { get; internal set; }

		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; Overlay?.Control?.Repaint(); }
		}

		internal Point[] LocalPoints = new Point[0];
	}

	public abstract class GMapMarker
	{
		PointLatLng position;
		bool isVisible = true;

		protected GMapMarker(PointLatLng pos)
		{
			position = pos;
		}

		public PointLatLng Position
		{
			get { return position; }
			set
			{
				position = value;
				if (Overlay?.Control != null)
				{
					Overlay.Control.UpdateMarkerLocalPosition(this);
					Overlay.Control.Repaint();
				}
			}
		}

		public Size Size { get; set; }
		// Added to the map pixel of Position to give the top-left corner of the marker.
		public Point Offset { get; set; }
		public object Tag { get; set; }
		public bool IsMouseOver { get; internal set; }
		public GMapOverlay Overlay { get; internal set; }
		public GMapToolTip ToolTip { get; set; }
		public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;

		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; Overlay?.Control?.Repaint(); }
		}

		string toolTipText;
		public string ToolTipText
		{
			get { return toolTipText; }
			set
			{
				if (ToolTip == null && !string.IsNullOrEmpty(value)) ToolTip = new GMapToolTip(this);
				toolTipText = value;
			}
		}

		// Top-left corner of the marker in control pixels, set by the control before it draws.
		public Point LocalPosition { get; internal set; }
		public Rectangle LocalArea { get { return new Rectangle(LocalPosition, Size); } }

		// Draws the marker; the base draws nothing, subclasses draw their image at LocalArea.
		public virtual void OnRender(Graphics g)
		{
		}
	}

	public class GMapToolTip
	{
		public GMapToolTip(GMapMarker marker)
		{
			Marker = marker;
			Format.Alignment = StringAlignment.Center;
			Format.LineAlignment = StringAlignment.Center;
		}

		internal GMapMarker Marker { get; }
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
		public StringFormat Format { get; } = new StringFormat();
		public Pen Stroke { get; set; } = new Pen(Color.FromArgb(140, Color.MidnightBlue));

		// Box to the upper right of the marker, holding the marker's ToolTipText.
		internal void OnRender(Graphics g, string text)
		{
			// The background and text colours are fixed here (translucent white, navy), whereas
			// GMap.NET's tooltip takes them from its Fill and Foreground members.
			SizeF s = g.MeasureString(text, Font, 400, Format);
			Rectangle r = new Rectangle(Marker.LocalArea.Right + 4, Marker.LocalPosition.Y - (int)s.Height - 4,
				(int)s.Width + 10, (int)s.Height + 6);
			using (Brush back = new SolidBrush(Color.FromArgb(230, Color.White)))
			{
				g.FillRectangle(back, r);
			}
			g.DrawRectangle(Stroke, r);
			g.DrawString(text, Font, Brushes.Navy, new RectangleF(r.X + 5, r.Y + 3, s.Width, s.Height), Format);
		}
	}
}

namespace GMap.NET.WindowsForms.Markers
{
	/// <summary>
	/// Only two marker types are defined here, whereas GMap.NET's enum lists many colours and
	/// shapes.
	/// </summary>
	public enum GMarkerGoogleType
	{
		none,
		yellow_dot
	}

	public class GMarkerGoogle : GMapMarker
	{
		readonly GMarkerGoogleType type;
		readonly Bitmap bitmap;

		public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
		{
			this.type = type;
			Size = type == GMarkerGoogleType.none ? Size.Empty : new Size(12, 12);
			Offset = new Point(-Size.Width / 2, -Size.Height / 2);
		}

		public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p)
		{
			this.bitmap = bitmap;
			Size = bitmap.Size;
			Offset = new Point(-Size.Width / 2, -Size.Height / 2);
		}

		/// <summary>
		/// A yellow_dot is drawn as an anti-aliased 12 by 12 yellow circle with a dark golden rim,
		/// unlike GMap.NET, which draws the type's bitmap from its own resources.
		/// </summary>
		public override void OnRender(Graphics g)
		{
			if (bitmap != null)
			{
				g.DrawImage(bitmap, LocalArea);
			}
			else if (type == GMarkerGoogleType.yellow_dot)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillEllipse(Brushes.Yellow, LocalArea);
				g.DrawEllipse(Pens.DarkGoldenrod, LocalArea);
			}
		}
	}
}
