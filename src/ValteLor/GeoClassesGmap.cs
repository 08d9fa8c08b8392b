/*
 * Extends the GMap.NET polygon and route overlays with extra descriptive data, measurements and
 * styling. GeoSurface keeps its own copy of the vertex list. It computes its spherical area once,
 * in the constructor, and it sums its perimeter from GMap projection distances each time it is
 * read. GeoRoute picks its Stroke pen from its route type each time RouteType is set. Both classes
 * draw their UniqueId from a lock-guarded Random shared per class, and their Clone methods copy
 * the vertices into a new list and carry over a chosen set of properties, including the same
 * UniqueId.
 */
using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime;
using System.Drawing.Text;
using Newtonsoft.Json;
using velmelix;


namespace ValteLor
{
    // Be sure to mark class public!!!!!!!!!

    public class GeoSurface : GMapPolygon
    {
        /// <summary>
        /// Cached at construction from the vertices passed in, so later edits to Points do not
        /// change what Area returns.
        /// </summary>
        double area;
        /// <summary>
        /// Earth radius in metres; multiplying the unit-sphere result by its square gives square
        /// metres.
        /// </summary>
        private const double EARTH_RADIUS = 6371009;
        /// <summary>
        /// Shared by all instances; GetRandomNumber locks on it, because System.Random must not be
        /// used from several threads at once.
        /// </summary>
        public static readonly System.Random RandomInstance = new Random();

        /// <summary>
        /// Stored in StrokeStyle.
        /// </summary>
        public enum lineStyles
        {
            Solid,
            Dash,
            Dot,
            DashDot,
            DashDotDot
        }

        /// <summary>
        /// Stored in FillStyle.
        /// </summary>
        public enum fillStyles
        {
            Color,
            HatchHorizontal,
            HatchVertical,
            Hatch45deg,
            Hatch135deg
        }

        /// <summary>
        /// Works as a perimeter. With three points A, B, C it adds AB and BC, then the closing edge
        /// CA. With exactly two points only AB is counted, so the single segment is not added
        /// twice. The result is 0 when From or To is null, and it is rounded to 4 decimal places.
        /// </summary>
        public double Distance
        {
            get
            {
                double distance = 0;

                if (From != null && To != null)
                {
                    // Sums consecutive pairs, then adds the closing edge from the last point back to
                    // the first.
                    for (int i = 1; i < Points.Count; i++)
                    {
                        distance += GMapProviders.EmptyProvider.Projection.GetDistance(Points[i - 1], Points[i]);
                    }
                    if (Points.Count > 2)
                    {
                        distance += GMapProviders.EmptyProvider.Projection.GetDistance(Points[Points.Count - 1], Points[0]);
                    }

                }

                return Math.Round(distance, 4);
            }
        }

        public int QueryId { get; set; }
        public string OsmId { get; set; }
        public string Description { get; set; }
        public string UseType { get; set; }

        public double Area
        {
            get
            {
                return area;
            }
        }

        public double Perimeter
        {
            get
            {
                return Distance;
            }
        }

        public List<PointLatLng> Points { get; set; }
        public int UniqueId { get; set; }
        public int GroupId { get; set; }
        public int StrokeWidth { get; set; }
        public string StrokeColor { get; set; }
        public lineStyles StrokeStyle { get; set; }
        public string FillColor { get; set; }
        /// <summary>
        /// Recomputed on every read; the setter discards any value assigned.
        /// </summary>
        public PointLatLng CenterPosition { get => getCenterPosition(); set { } }

        public fillStyles FillStyle { get; set; }

        public GeoSurface(List<PointLatLng> p_points, string p_name, string p_useType) : base(p_points, p_name)
        {


            // Copies the caller's list, so later changes to that list do not affect this surface.
            Points = new List<PointLatLng>(p_points);
            // Must run after Points is assigned, since ComputeArea reads it.
            area = ComputeArea();
            UniqueId = GetRandomNumber();
            UseType = p_useType;
        }

        /// <summary>
        /// Averages the first vertex with the vertex about halfway round the ring, rather than
        /// computing a true centroid. For 4 points, half = ceil(4/2) = 2, giving the midpoint of
        /// Points[0] and Points[2]; for 5 points, half = 3.
        /// </summary>
        PointLatLng getCenterPosition()
        {
            if (Points == null || Points.Count == 0)
            {
                return PointLatLng.Empty;
            }
            int half;
            double centerLat, centerLng;
            PointLatLng returnPnt;

            // With a single point, half = ceil(0.5) = 1 indexes past the end; the catch turns that
            // into PointLatLng.Empty.
            try
            {

                half = (int)Math.Ceiling((decimal)Points.Count / 2);

                centerLat = (Points[0].Lat + Points[half].Lat) / 2;
                centerLng = (Points[0].Lng + Points[half].Lng) / 2;
                returnPnt = new PointLatLng(centerLat, centerLng);
            }
            catch
            {
                returnPnt = PointLatLng.Empty;
            }
            return returnPnt;
        }

        public string GetFormattedAreaString(int p_decimals)
        {

            // Recomputes the area from the current Points instead of using the cached area field,
            // so it reflects edits made after construction.
            string formattedString = geoTools.formattedArea(Math.Abs(ComputeSignedArea()), "m2", p_decimals);
            return formattedString;

        }

        public string GetFormattedPerimeterString(int p_decimals)
        {


            // Distance is handed to formattedLength with the "km" unit.
            string formattedString = geoTools.formattedLength(Distance, "km", p_decimals, false);
            return formattedString;

        }

        /// <summary>
        /// Next() returns a non-negative int, and values are not guaranteed to differ between
        /// instances.
        /// </summary>
        public static int GetRandomNumber()
        {
            lock (RandomInstance) // synchronize
            {
                return RandomInstance.Next();
            }
        }



        /// <summary>
        /// The constructor recomputes the area from the copied points and assigns a fresh id, which
        /// is then overwritten so the clone shares this surface's UniqueId. Stroke is assigned by
        /// reference, so both share one Pen object. Properties not listed here keep their
        /// constructor defaults.
        /// </summary>
        public GeoSurface Clone()
        {
            List<PointLatLng> _clonepoints = new List<PointLatLng>();
            foreach (PointLatLng _point in Points)
            {
                _clonepoints.Add(_point);
            }

            GeoSurface _clone = new GeoSurface(_clonepoints, this.Name, this.UseType);

            _clone.IsVisible = this.IsVisible;
            _clone.IsHitTestVisible = this.IsHitTestVisible;
            _clone.Stroke = this.Stroke;
            _clone.Tag = this.Tag;
            _clone.UniqueId = this.UniqueId;
            _clone.StrokeWidth = this.StrokeWidth;
            _clone.StrokeColor = this.StrokeColor;
            _clone.StrokeStyle = this.StrokeStyle;
            _clone.UseType = this.UseType;
            return _clone;
        }


        private double ToRadians(double input)
        {
            // Degrees to radians, e.g. 180 gives π.
            return input / 180 * Math.PI;
        }

        public double ComputeArea()
        {
            return Math.Abs(ComputeSignedArea());
        }

        /// <summary>
        /// Sums, for each edge, the signed area of the triangle formed by the pole and the edge's
        /// two endpoints on a unit sphere, then scales by R². The sign follows the vertex order,
        /// which is why callers take Math.Abs. Fewer than 3 points give 0.
        /// </summary>
        private double ComputeSignedArea()
        {
            int size = Points.Count;
            if (size < 3)
            {
                return 0;
            }

            double totalArea = 0;

            // Starting from the last vertex makes the first iteration handle the closing edge
            // (last to first), so every edge is visited exactly once.
            PointLatLng p1 = Points[size - 1];
            // tan of half the colatitude. The equator (lat 0) gives tan(π/4) = 1, and the north
            // pole gives 0.
            double tan1 = Math.Tan(((Math.PI / 2) - ToRadians(p1.Lat)) / 2);
            double lng1 = ToRadians(p1.Lng);

            foreach (PointLatLng p2 in Points)
            {
                double tan2 = Math.Tan(((Math.PI / 2) - ToRadians(p2.Lat)) / 2);
                double lng2 = ToRadians(p2.Lng);

                // The current vertex is passed first and the previous one second; swapping them
                // flips the sign of every term.
                totalArea += PolarTriangleArea(tan2, lng2, tan1, lng1);
                tan1 = tan2;
                lng1 = lng2;
            }

            return totalArea * (EARTH_RADIUS * EARTH_RADIUS);
        }

        private double PolarTriangleArea(double tan1, double lng1, double tan2, double lng2)
        {
            double deltaLng = lng1 - lng2;
            double t = tan1 * tan2;
            // Closed form for the signed area of the polar triangle spanned by the two points,
            // written with atan2 so the angle keeps its sign and quadrant.
            return 2 * Math.Atan2(t * Math.Sin(deltaLng), 1 + t * Math.Cos(deltaLng));
        }

    }

    public class GeoRoute : GMapRoute
    {
        /// <summary>
        /// Backing field, so that setting RouteType can also rebuild the Stroke.
        /// </summary>
        private RouteTypes routeType;
        public string Description { get; set; }
        public int QueryId { get; set; }
        public string OsmId { get; set; }
        public int TravelTime { get; set; }
        public RouteTypes RouteType
        {
            get
            {
                return routeType;
            }
            set
            {
                routeType = value;
                // Every assignment replaces Stroke with a new pen, which overwrites any custom pen
                // set earlier.
                Stroke = MakeRoutePen(routeType);
            }
        }
        public int UniqueId { get; set; }
        public int GroupId { get; set; }
        public int Index { get; set; }
        public string ToolTipText { get; set; }

        public static readonly System.Random RandomInstance = new System.Random();

        public GeoRoute(string p_name)
              : base(p_name)
        {
            TravelTime = 0;
            IsHitTestVisible = true;
            UniqueId = GetRandomNumber();
        }

        public GeoRoute(List<PointLatLng> p_points, string p_name)
            : base(p_points, p_name)
        {
            TravelTime = 0;
            IsHitTestVisible = true;
            UniqueId = GetRandomNumber();
            ToolTipText = "";
        }

        public GeoRoute(List<PointLatLng> p_points, string p_name, RouteTypes p_routeType, string p_routeProvider)
           : base(p_points, p_name)
        {
            TravelTime = 0;
            IsHitTestVisible = true;
            UniqueId = GetRandomNumber();
            // Setting RouteType here also sets Stroke through the property setter.
            RouteType = p_routeType;
            RouteProvider = p_routeProvider;
            // When the provider is "Unknown", ToolTipText is not assigned and stays null, unlike
            // the two-argument constructor, which sets "".
            if (p_routeProvider != "Unknown")
            {
                ToolTipText = p_routeProvider + " route" ;
            }
        }



        public static int GetRandomNumber()
        {
            lock (RandomInstance) // synchronize
            {
                return RandomInstance.Next();
            }
        }

        /// <summary>
        /// Alpha 96 of 255 makes most of these pens semi-transparent. Any type not listed falls
        /// through to a black pen of width 3.
        /// </summary>
        public static Pen MakeRoutePen(RouteTypes p_routeType)
        {
            Pen result = new Pen(Color.Black);
            switch (p_routeType)
            {
                case RouteTypes.MapqPed:
                    // DashPattern entries are multiples of the pen width: here a 0.5 dash followed
                    // by a gap of 1. Assigning DashPattern in GDI+ switches DashStyle to Custom,
                    // so the Dot setting before it is replaced.
                    result = new Pen(Color.FromArgb(96, Color.DarkBlue), 4) { DashStyle = DashStyle.Dot, DashPattern =new float[] {0.5F,1} };
                    break;
                case RouteTypes.MapqBic:
                    result = new Pen(Color.FromArgb(96, Color.DarkBlue), 3) { DashStyle = DashStyle.Dash };
                    break;
                case RouteTypes.MapqFast:
                    result = new Pen(Color.FromArgb(96, Color.DarkBlue), 3) { DashStyle = DashStyle.Solid };
                    break;
                case RouteTypes.MapqSho:
                    result = new Pen(Color.FromArgb(96, Color.RoyalBlue), 3) { DashStyle = DashStyle.DashDot };
                    break;

                case RouteTypes.GooglePed:
                    result = new Pen(Color.FromArgb(96, Color.DarkRed), 4) { DashStyle = DashStyle.Dot, DashPattern = new float[] { 0.5F, 1.2F } };
                    break;
                case RouteTypes.GoogleBic:
                    result = new Pen(Color.FromArgb(96, Color.DarkRed), 3) { DashStyle = DashStyle.Dash };
                    break;
                case RouteTypes.GoogleCar:
                    result = new Pen(Color.FromArgb(96, Color.DarkRed), 3) { DashStyle = DashStyle.Solid };
                    break;

                case RouteTypes.ORSPed:
                    result = new Pen(Color.DarkOrchid, 5) { DashStyle = DashStyle.Dot, DashPattern = new float[] { 0.5F, 1.5F } };
                    break;
                case RouteTypes.ORSCar:
                    result = new Pen(Color.FromArgb(96, Color.DarkOrchid), 3) { DashStyle = DashStyle.Solid };
                    break;
                case RouteTypes.ORSBic:
                    result = new Pen(Color.FromArgb(96, Color.Violet), 3) { DashStyle = DashStyle.Dash };
                    break;

                case RouteTypes.HRmanualPoints:
                    result = new Pen(Color.DarkGreen, 2);
                    result.DashStyle = DashStyle.Dot;
                    break;
                case RouteTypes.HRmanualSegment:
                    result = new Pen(Color.DarkGreen, 3);
                    break;
                case RouteTypes.HRautomaticSegment:
                    result = new Pen(Color.DarkMagenta, 3);
                    break;
                case RouteTypes.HRMapquestRoute:
                    result = new Pen(Color.DarkBlue, 3);
                    break;
                case RouteTypes.HRGoogleRoute:
                    result = new Pen(Color.DarkRed, 3);
                    break;
                case RouteTypes.HRBingRoute:
                    result = new Pen(Color.DarkOrchid, 3);
                    break;
                case RouteTypes.Track:
                    result = new Pen(Color.FromArgb(96, Color.Blue), 3);
                    break;
                case RouteTypes.ImportedRoute:
                    result = new Pen(Color.Blue, 3);
                    break;

                default:
                    result.Width = 3;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Passing RouteType to the constructor builds a fresh pen, but it is then replaced by this
        /// route's own Stroke reference, so both routes share one Pen. UniqueId is copied, so the
        /// clone carries the same id.
        /// </summary>
        public GeoRoute Clone()
        {
            List<PointLatLng> _clonepoints = new List<PointLatLng>();
            foreach (PointLatLng _point in Points)
            {
                _clonepoints.Add(_point);
            }

            GeoRoute _clone = new GeoRoute(_clonepoints, this.Name, this.RouteType, this.RouteProvider);

            _clone.IsVisible = this.IsVisible;
            _clone.IsHitTestVisible = this.IsHitTestVisible;
            _clone.Stroke = this.Stroke;
            _clone.Tag = this.Tag;
            _clone.TravelTime = this.TravelTime;
            _clone.UniqueId = this.UniqueId;
            return _clone;
        }
    }







}
