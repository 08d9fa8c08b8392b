// Stand-in for GMap.NET (core): coordinates, Web Mercator projection, providers.
using System;
using System.Globalization;

namespace GMap.NET
{
	public struct PointLatLng
	{
		/// <summary>
		/// Empty here is only the default value, so it equals any point at 0° 0°, and a point that
		/// has been set to 0, 0 counts as Empty; GMap.NET's PointLatLng tracks emptiness apart from
		/// its coordinates, so a point set to 0, 0 is not Empty there.
		/// </summary>
		public static readonly PointLatLng Empty = new PointLatLng();

		public PointLatLng(double lat, double lng)
		{
			Lat = lat;
			Lng = lng;
		}

		public double Lat { get; set; }
		public double Lng { get; set; }

		public static bool operator ==(PointLatLng a, PointLatLng b) { return a.Lat == b.Lat && a.Lng == b.Lng; }
		public static bool operator !=(PointLatLng a, PointLatLng b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is PointLatLng && this == (PointLatLng)obj; }
		public override int GetHashCode() { return Lat.GetHashCode() ^ (Lng.GetHashCode() * 397); }

		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{{Lat={0}, Lng={1}}}", Lat, Lng);
		}
	}

	public struct SizeLatLng
	{
		internal SizeLatLng(double heightLat, double widthLng)
		{
			HeightLat = heightLat;
			WidthLng = widthLng;
		}

		public double HeightLat { get; }
		public double WidthLng { get; }
	}

	// Lat/Lng is the top-left corner; the rectangle extends south by HeightLat and east by WidthLng.
	public struct RectLatLng
	{
		public static readonly RectLatLng Empty = new RectLatLng();

		double lat, lng, widthLng, heightLat;

		internal RectLatLng(double lat, double lng, double widthLng, double heightLat)
		{
			this.lat = lat;
			this.lng = lng;
			this.widthLng = widthLng;
			this.heightLat = heightLat;
		}

		public RectLatLng(PointLatLng location, SizeLatLng size)
			: this(location.Lat, location.Lng, size.WidthLng, size.HeightLat)
		{
		}

		internal static RectLatLng FromCorners(PointLatLng a, PointLatLng b)
		{
			double top = Math.Max(a.Lat, b.Lat), left = Math.Min(a.Lng, b.Lng);
			return new RectLatLng(top, left, Math.Max(a.Lng, b.Lng) - left, top - Math.Min(a.Lat, b.Lat));
		}

		public double Lat { get { return lat; } }
		public double Lng { get { return lng; } }
		internal double WidthLng { get { return widthLng; } }
		internal double HeightLat { get { return heightLat; } }
		public double Top { get { return lat; } }
		public double Left { get { return lng; } }
		public double Right { get { return lng + widthLng; } }
		public double Bottom { get { return lat - heightLat; } }
		public SizeLatLng Size { get { return new SizeLatLng(heightLat, widthLng); } }
		public PointLatLng LocationTopLeft { get { return new PointLatLng(lat, lng); } }
		public PointLatLng LocationRightBottom { get { return new PointLatLng(Bottom, Right); } }
		public PointLatLng LocationMiddle { get { return new PointLatLng(lat - heightLat / 2, lng + widthLng / 2); } }
		public bool IsEmpty { get { return this == Empty; } }

		public bool Contains(PointLatLng p)
		{
			return p.Lng >= Left && p.Lng <= Right && p.Lat <= Top && p.Lat >= Bottom;
		}

		public static bool operator ==(RectLatLng a, RectLatLng b)
		{
			return a.lat == b.lat && a.lng == b.lng && a.widthLng == b.widthLng && a.heightLat == b.heightLat;
		}

		public static bool operator !=(RectLatLng a, RectLatLng b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is RectLatLng && this == (RectLatLng)obj; }
		public override int GetHashCode() { return lat.GetHashCode() ^ lng.GetHashCode() ^ widthLng.GetHashCode() ^ heightLat.GetHashCode(); }
	}

	public struct GPoint
	{
		internal GPoint(long x, long y)
		{
			X = x;
			Y = y;
		}

		public long X { get; }
		public long Y { get; }
	}

	// Web Mercator (256 px tiles at zoom 0) and great-circle distances.
	public class PureProjection
	{
		internal static readonly PureProjection Mercator = new PureProjection();
		const double MaxLat = 85.05112878;
		const double EarthRadiusKm = 6371.009;

		internal static double MapSize(double zoom) { return 256.0 * Math.Pow(2.0, zoom); }

		internal void ToPixel(PointLatLng p, double zoom, out double x, out double y)
		{
			double size = MapSize(zoom);
			double lat = Math.Max(-MaxLat, Math.Min(MaxLat, p.Lat));
			double sinLat = Math.Sin(lat * Math.PI / 180.0);
			x = (p.Lng + 180.0) / 360.0 * size;
			y = (0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * size;
		}

		internal PointLatLng FromPixel(double x, double y, double zoom)
		{
			double size = MapSize(zoom);
			double lng = x / size * 360.0 - 180.0;
			double lat = 90.0 - 360.0 * Math.Atan(Math.Exp(-(0.5 - y / size) * 2 * Math.PI)) / Math.PI;
			return new PointLatLng(lat, lng);
		}

		// Great-circle distance in km (haversine).
		public double GetDistance(PointLatLng p1, PointLatLng p2)
		{
			double dLat = (p2.Lat - p1.Lat) * Math.PI / 180.0;
			double dLng = (p2.Lng - p1.Lng) * Math.PI / 180.0;
			double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
				Math.Cos(p1.Lat * Math.PI / 180.0) * Math.Cos(p2.Lat * Math.PI / 180.0) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
			return EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}
	}

	public enum AccessMode
	{
		ServerOnly
	}

	public class GMaps
	{
		public static GMaps Instance { get; } = new GMaps();

		GMaps()
		{
		}

		/// <summary>
		/// Mode is only stored, and nothing in this stub reads it; in GMap.NET it decides whether
		/// tiles come from the server, the cache or both, and AccessMode there has more members
		/// than ServerOnly.
		/// </summary>
		public AccessMode Mode { get; set; }
	}

	public enum MouseWheelZoomType
	{
		MousePositionAndCenter,
		MousePositionWithoutCenter
	}

	public enum ScaleModes
	{
		Integer
	}
}

namespace GMap.NET.MapProviders
{
	public abstract class GMapProvider
	{
		public static string UserAgent = "Mozilla/5.0";
		public static int TimeoutMs = 5000;

		public abstract Guid Id { get; }
		public abstract string Name { get; }
		public virtual PureProjection Projection { get { return PureProjection.Mercator; } }
		public string RefererUrl { get; set; } = string.Empty;

		public override string ToString()
		{
			return Name;
		}
	}

	public class EmptyProvider : GMapProvider
	{
		static readonly Guid id = new Guid("853efd75-b2c6-415b-8c2d-2c26a1800c80");

		public override Guid Id { get { return id; } }
		public override string Name { get { return "None"; } }
	}

	// The stock map sources: tiles are not fetched, so each keeps only its name and id.
	sealed class StockMapProvider : GMapProvider
	{
		readonly Guid id;
		readonly string name;

		internal StockMapProvider(string guid, string name)
		{
			id = new Guid(guid);
			this.name = name;
		}

		public override Guid Id { get { return id; } }
		public override string Name { get { return name; } }
	}

	public static class GMapProviders
	{
		public static readonly EmptyProvider EmptyProvider = new EmptyProvider();
		public static readonly GMapProvider OpenStreetMap = new StockMapProvider("0ed4439f-444f-490d-919c-fd52a6caad7a", "OpenStreetMap");
		public static readonly GMapProvider OpenCycleMap = new StockMapProvider("bb317c0d-6a31-4d47-830f-ed797592cf32", "OpenCycleMap");
		public static readonly GMapProvider OpenCycleLandscapeMap = new StockMapProvider("0c272a1e-ecc7-4086-8a0c-d51baa24b11d", "OpenCycleLandscapeMap");
		public static readonly GMapProvider BingMap = new StockMapProvider("e87918d8-f66c-4e77-b976-d2dd825e404d", "BingMap");
		public static readonly GMapProvider BingHybridMap = new StockMapProvider("c62d169d-2d90-4279-b013-3e79f7f12e2b", "BingHybridMap");
		public static readonly GMapProvider BingSatelliteMap = new StockMapProvider("b890724b-99dc-47d5-8be2-c3b8153efaca", "BingSatelliteMap");
		public static readonly GMapProvider GoogleMap = new StockMapProvider("66cb8df1-84fc-4693-b9b0-5562c454a93b", "GoogleMap");
		public static readonly GMapProvider ArcGIS_World_Street_Map = new StockMapProvider("a6e5c843-64c9-4be6-99c1-2b20c9b3b16e", "ArcGIS_World_Street_Map");
		public static readonly GMapProvider ArcGIS_World_Topo_Map = new StockMapProvider("308d7197-035c-40ee-8442-47fe768c2852", "ArcGIS_World_Topo_Map");
	}
}
