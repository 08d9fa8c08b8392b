/*
 * Checks geoTools and the track, waypoint and route models without opening a window: distances,
 * bearings and offsets, formatting by MainForm.LengthUnit, coordinate parsing, cloning, and the
 * numbering of points and segments. Amsterdam, Brussels and Paris serve as fixed points, and
 * ThreePointTrack builds a track through them in that order. The formatting test changes the
 * static MainForm.LengthUnit and restores it in finally.
 */
using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class ModelTests
    {
        static readonly PointLatLng Amsterdam = new PointLatLng(52.3676, 4.9041);
        static readonly PointLatLng Paris = new PointLatLng(48.8566, 2.3522);
        static readonly PointLatLng Brussels = new PointLatLng(50.8503, 4.3517);

        /// <summary>
        /// Each point's sequence number is its position, and its elevation is 10 times that: 0, 10
        /// and 20.
        /// </summary>
        static Track ThreePointTrack()
        {
            List<TrackPoint> pts = new List<TrackPoint>();
            foreach (PointLatLng p in new[] { Amsterdam, Brussels, Paris })
            {
                pts.Add(new TrackPoint(p, new Bitmap(5, 5), pts.Count) { elevation = 10 * pts.Count });
            }
            return new Track(pts, "t", "d");
        }

        [Theory]
        [InlineData("km", 430.0, 5.0)]
        [InlineData("metric", 430.0, 5.0)]
        [InlineData("m", 430000.0, 5000.0)]
        [InlineData("mi", 267.2, 3.2)]
        [InlineData("imperial", 267.2, 3.2)]
        public void DistanceAmsterdamParisInTheUnitAsked(string unit, double expected, double tolerance)
        {
            // The expected values follow from one another: 430 km is 430000 m, and 430 / 1.609344
            // gives about 267.2 mi. "metric" and "imperial" give the same numbers as km and mi.
            Assert.InRange(geoTools.geoDistance(Amsterdam, Paris, unit), expected - tolerance, expected + tolerance);
        }

        [Fact]
        public void BearingsFollowTheCompassAndOffsetGoesThere()
        {
            // One degree north of the origin gives 0, one degree east gives 90 and one degree
            // south gives 180. The PointLatLng overload going due west gives 270.
            Assert.Equal(0, geoTools.DegreeBearing(0, 0, 1, 0), 6);
            Assert.Equal(90, geoTools.DegreeBearing(0, 0, 0, 1), 6);
            Assert.Equal(180, geoTools.DegreeBearing(1, 0, 0, 0), 6);
            Assert.Equal(270, geoTools.DegreeBearing(new PointLatLng(0, 1), new PointLatLng(0, 0)), 6);
            // Paris lies south-south-west of Amsterdam.
            Assert.InRange(geoTools.DegreeBearing(Amsterdam, Paris), 200, 215);
            // A move of 250 m at 45° is checked the other way round: the distance back in metres
            // must be 250 and the bearing must be 45.
            PointLatLng moved = geoTools.GeoOffset(Amsterdam, 250, 45);
            Assert.Equal(250, geoTools.geoDistance(Amsterdam, moved, "m"), 3);
            Assert.Equal(45, geoTools.DegreeBearing(Amsterdam, moved), 1);
        }

        [Fact]
        public void FormattedLengthsFollowTheLengthUnit()
        {
            string unit = MainForm.LengthUnit;
            GeoSurface square = new GeoSurface(new List<PointLatLng> { new PointLatLng(0, 0), new PointLatLng(1, 0), new PointLatLng(1, 1), new PointLatLng(0, 1) }, "sq", "area");
            try
            {
                MainForm.LengthUnit = "metric";
                // The expected strings are built with ToString("N…"), so they hold under the
                // current culture's separators. With true the length stays in m or ft; otherwise
                // it is shown in km or mi, so 1250 m becomes 1.25 km.
                Assert.Equal(12.5.ToString("N1") + " km", geoTools.formattedLength(12.5, "km", 1, false));
                Assert.Equal(1.25.ToString("N2") + " km", geoTools.formattedLength(1250, "m", 2));
                Assert.Equal(123.ToString("N0") + " m", geoTools.formattedLength(123, "m", 0, true));
                Assert.Equal(5000.ToString("N0") + " m²", geoTools.formattedArea(5000, "m2", 0));
                // The square spans one degree each way at the equator. Its area in m² is divided
                // by 1e6 for km² and by 2589988.110336 for mi².
                Assert.Equal((square.Area / 1e6).ToString("N0") + " km²", square.GetFormattedAreaString(0));
                MainForm.LengthUnit = "imperial";
                // 16.09344 km is exactly 10 mi, and 100 m is 328.08 ft, which shows as 328.
                Assert.Equal(10.ToString("N1") + " mi", geoTools.formattedLength(16.09344, "km", 1, false));
                Assert.Equal(328.ToString("N0") + " ft", geoTools.formattedLength(100, "m", 0, true));
                Assert.Equal((square.Area / 2589988.110336).ToString("N1") + " mi²", square.GetFormattedAreaString(1));
            }
            finally
            {
                MainForm.LengthUnit = unit;
            }
        }

        [Theory]
        [InlineData("52.3676", 52.3676)]
        [InlineData("52,3676", 52.3676)]
        [InlineData("-4.5", -4.5)]
        [InlineData("52°22'3.36\"N", 52.3676)]
        [InlineData("2°21'7.92\"W", -2.3522)]
        public void TypedCoordinatesAreRead(string typed, double expected)
        {
            // A comma counts as the decimal mark. For degrees, minutes and seconds, 2°21'7.92" = 2
            // + 21/60 + 7.92/3600 = 2.3522, and W makes it negative.
            Assert.Equal(expected, geoTools.formattedCoordinate(typed), 6);
        }

        [Fact]
        public void TrackDistanceAndCloneStayIndependentForUndo()
        {
            Track track = ThreePointTrack();
            track.Index = 2;
            // Amsterdam to Brussels to Paris comes to between 430 and 480 km, and Track.Distance
            // must hold the same value.
            double km = geoTools.wholeTrackDistance(track);
            Assert.InRange(km, 430, 480);
            Assert.Equal(km, track.Distance, 6);

            // The clone must not share points with the track: later changes to the track's points
            // leave the undo copy at three points with its old position and elevation.
            Track undo = track.TrackClone();
            track.TrackPoints[1].Position = Paris;
            track.TrackPoints[1].elevation = 99;
            track.TrackPoints.RemoveAt(2);
            Assert.Equal(3, undo.TrackPoints.Count);
            Assert.Equal(Brussels, undo.TrackPoints[1].Position);
            Assert.Equal(10, undo.TrackPoints[1].elevation);
            Assert.Equal(km, undo.Distance, 6);
            // The painted copy is found again by Tag == Index, and draws the points as they are now.
            Track painted = track.TrackClone();
            Assert.Equal(2, painted.Tag);
            Assert.Equal(2, painted.Index);
            Assert.Equal(new List<PointLatLng> { Amsterdam, Paris }, painted.Points);
            Assert.Equal(geoTools.wholeTrackDistance(track), painted.Distance, 6);
        }

        [Fact]
        public void RouteAndTrackConversionsKeepThePointsInOrder()
        {
            Track track = ThreePointTrack();
            GeoRoute route = geoTools.makeRouteFromTrack(track, null);
            Assert.Equal(new List<PointLatLng> { Amsterdam, Brussels, Paris }, route.Points);
            Assert.Equal("t", route.Name);

            Track back = geoTools.makeTrackFromRoute(route, false);
            Assert.Equal(new List<PointLatLng> { Amsterdam, Brussels, Paris }, back.TrackPoints.ConvertAll(tp => tp.Position));
            Assert.Equal(new List<int> { 0, 1, 2 }, back.TrackPoints.ConvertAll(tp => tp.sequenceNr));
            Assert.Equal(route.Distance, back.Length, 6);
            // A route with a single point gives null instead of a track.
            Assert.Null(geoTools.makeTrackFromRoute(new GeoRoute(new List<PointLatLng> { Paris }, "one"), false));

            // Reversing the points renumbers them from 0, so Paris becomes 0.
            List<TrackPoint> inverted = geoTools.invertTrackPointsList(track.TrackPoints);
            Assert.Equal(new List<PointLatLng> { Paris, Brussels, Amsterdam }, inverted.ConvertAll(tp => tp.Position));
            Assert.Equal(new List<int> { 0, 1, 2 }, inverted.ConvertAll(tp => tp.sequenceNr));

            // Points to paint carry the track's index as Tag, by which they are removed again.
            track.Index = 4;
            Assert.All(geoTools.getTrackpointsList(track, false), tp => Assert.Equal(4, tp.Tag));
        }

        [Fact]
        public void DeletingAWaypointRenumbersTheOnesAfterIt()
        {
            // A waypoint named "Waypoint 4" is renamed "Waypoint 3" when given number 3. A name of
            // its own, such as "Station", is kept.
            WayPoint fourth = new WayPoint("Waypoint 4", Brussels, 4, ValteLor.MakeGraphic.numberBitmap("wpt", 4), "");
            WayPoint renumbered = geoTools.createNewWaypoint(fourth.WaypointClone(), 3, "c1");
            Assert.Equal("Waypoint 3", renumbered.Name);
            Assert.Equal(3, renumbered.SequenceNr);
            Assert.Equal(3, renumbered.Tag);
            Assert.Equal("c1", renumbered.CurveId);
            // Offset comes from the Point that the new number bitmap carries as its Tag.
            Assert.Equal((Point)renumbered.BackgroundImage.Tag, renumbered.Offset);
            fourth.Name = "Station";
            Assert.Equal("Station", geoTools.createNewWaypoint(fourth, 3, "").Name);
        }

        [Fact]
        public void ManualPointsBecomeASegmentThatOutlivesTheLooseList()
        {
            List<RoutePoint> loose = new List<RoutePoint> { new RoutePoint(Amsterdam, null) };
            loose.Add(RoutePoint.MakeHrManualRoutepoint(Brussels, 1));
            loose.Add(RoutePoint.MakeHrManualRoutepoint(Paris, 2));
            // Until they belong to a segment, the loose points have SegmentId 0.
            Assert.All(loose, rp => Assert.Equal(0, rp.SegmentId));

            RouteSegment seg = new RouteSegment(loose, "s", RouteTypes.HRmanualSegment, "Manual");
            // The segment keeps its three points after the loose list is cleared, so it holds a
            // list of its own.
            loose.Clear();
            Route route = new Route();
            route.AddRouteSegment(seg);
            Assert.Equal(3, route.GetSegmentPointsCountByIndex(0));
            Assert.All(seg.Routepoints, rp => Assert.Equal(seg.UniqueId, rp.SegmentId));
            // Undo removes the last segment and hands back its id, by which its markers are found.
            Assert.Equal(seg.UniqueId, route.RemoveLastRouteSegment());
            Assert.Equal(0, route.SegmentCount);
        }

        [Fact]
        public void SegmentsAreFoundByIndexAndIdAfterInsertAndRemove()
        {
            Route route = new Route();
            RouteSegment a = new RouteSegment(new List<PointLatLng> { Amsterdam, Brussels }, "a", RouteTypes.HRautomaticSegment, "Google");
            RouteSegment c = new RouteSegment(new List<PointLatLng> { Brussels, Paris }, "c", RouteTypes.HRautomaticSegment, "Google");
            RouteSegment b = new RouteSegment(new List<PointLatLng> { Brussels, Brussels }, "b", RouteTypes.HRautomaticSegment, "Google");
            route.AddRouteSegment(a);
            route.AddRouteSegment(c);
            // Inserting b at 1 moves c to index 2, and the indexes stay 0, 1, 2.
            route.InsertRouteSegment(b, 1);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { a.Index, b.Index, c.Index });
            Assert.Equal(2, route.GetRouteSegmentIndexById(c.UniqueId));
            Assert.Equal(b.UniqueId, route.GetRouteSegmentIdByIndex(1));

            // Removing a waypoint in the middle: the next leg's points join the previous leg.
            route.AddRoutepoints(1, route.GetRouteSegmentByIndex(2).Routepoints);
            Assert.Equal(c.UniqueId, route.RemoveRouteSegmentByIndex(2));
            // An id that is no longer in the route gives -1.
            Assert.Equal(-1, route.GetRouteSegmentIndexById(c.UniqueId));
            Assert.Equal(new List<PointLatLng> { Brussels, Brussels, Brussels, Paris }, b.Points);
            Assert.Equal(new List<int> { 0, 1, 2, 3 }, b.Routepoints.ConvertAll(rp => rp.Index));
            Assert.All(b.Routepoints, rp => Assert.Equal(b.UniqueId, rp.SegmentId));

            route.SetRouteType(0, RouteTypes.HRmanualSegment);
            Assert.Equal(RouteTypes.HRmanualSegment, route.GetRouteSegmentByIndex(0).RouteType);
        }

        [Fact]
        public void RoutepointEditsRedrawTheSegment()
        {
            Route route = new Route();
            RouteSegment seg = new RouteSegment(new List<PointLatLng> { Amsterdam, Paris }, "s", RouteTypes.HRautomaticSegment, "Google");
            // A gap-filling point put straight into Routepoints is drawn once the segment is added.
            seg.Routepoints.Insert(0, new RoutePoint());
            seg.Routepoints[0].Position = Brussels;
            route.AddRouteSegment(seg);
            Assert.Equal(new List<PointLatLng> { Brussels, Amsterdam, Paris }, seg.Points);

            // Point 2 moves from Paris to Brussels, so the segment runs
            // Brussels–Amsterdam–Brussels, twice the Brussels–Amsterdam distance.
            route.SetPointPosition(0, 2, Brussels);
            Assert.Equal(Brussels, route.GetRoutepointPosition(0, 2));
            Assert.Equal(geoTools.geoDistance(Brussels, Amsterdam, "km") * 2, seg.Distance, 6);

            PointLatLng mid = geoTools.GetInterpolatedPosition(route.GetRoutepointPosition(0, 0), route.GetRoutepointPosition(0, 1));
            // Inserting at 1 renumbers the points after it, so the indexes run 0 to 3 again.
            route.InsertRoutepoint(0, 1, RoutePoint.MakeHrManualRoutepoint(mid, 1));
            Assert.Equal(new List<int> { 0, 1, 2, 3 }, seg.Routepoints.ConvertAll(rp => rp.Index));
            Assert.Equal(mid, seg.Points[1]);

            // A marker made on import is a separate object: it is removed by segment id and index.
            RoutePoint marker = RoutePoint.MakeHrManualRoutepoint(Amsterdam, 2);
            marker.SegmentId = seg.UniqueId;
            // The segment holds Brussels, mid, Amsterdam, Brussels. Index 2 with this segment's id
            // is Amsterdam, so Brussels, mid, Brussels is left.
            route.RemoveRoutepoint(marker);
            Assert.Equal(new List<PointLatLng> { Brussels, mid, Brussels }, seg.Points);
            Assert.Equal(3, route.GetAllRoutepoints().Count);
        }
    }
}
