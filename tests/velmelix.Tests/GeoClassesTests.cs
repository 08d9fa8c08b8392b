/*
 * Checks GeoSurface and GeoRoute on a one-degree square at the equator. It covers the area and
 * perimeter of the ring closed back to its first point, and shows that the area does not depend on
 * point order. It also checks that Clone keeps UniqueId but copies the point list, so changes to
 * the clone leave the original alone.
 */
using System.Collections.Generic;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class GeoClassesTests
    {
        /// <summary>
        /// Returns a new list on each call, so reversing one result in place leaves the surface
        /// built from an earlier one untouched; the ring is given open, and the side from (0,1)
        /// back to (0,0) is added by the class.
        /// </summary>
        static List<PointLatLng> Square()
        {
            return new List<PointLatLng> { new PointLatLng(0, 0), new PointLatLng(1, 0), new PointLatLng(1, 1), new PointLatLng(0, 1) };
        }

        [Fact]
        public void SurfaceAreaAndPerimeterFollowTheClosedRing()
        {
            GeoSurface s = new GeoSurface(Square(), "sq", "test");
            // R^2 * dLng * (sin(1deg) - sin(0)) with R = 6371009 m
            Assert.InRange(s.Area, 1.2360e10, 1.2368e10);
            // four sides of about 111 km, the closing side included
            Assert.InRange(s.Perimeter, 444, 446);
            // Reversing the order flips the ring's winding; equal areas show that Area carries no
            // sign from the direction of travel.
            List<PointLatLng> reversed = Square();
            reversed.Reverse();
            Assert.Equal(s.Area, new GeoSurface(reversed, "r", "test").Area, 0);
        }

        [Fact]
        public void SurfaceCloneKeepsIdAndCopiesPoints()
        {
            GeoSurface s = new GeoSurface(Square(), "sq", "test");
            GeoSurface c = s.Clone();
            // The original still has four points afterwards, so Clone gave the copy its own list.
            c.Points.Add(new PointLatLng(5, 5));
            Assert.Equal(s.UniqueId, c.UniqueId);
            Assert.Equal(4, s.Points.Count);
            // The centre is the middle of the square, and the point added to the clone does not
            // move it.
            Assert.Equal(new PointLatLng(0.5, 0.5), s.CenterPosition);
        }

        [Fact]
        public void RouteCloneIsIndependentAndKeepsProvider()
        {
            GeoRoute r = new GeoRoute(Square(), "r", RouteTypes.MapqFast, "ORS");
            GeoRoute c = r.Clone();
            c.Points.RemoveAt(0);
            Assert.Equal(4, r.Points.Count);
            Assert.Equal("ORS", c.RouteProvider);
            Assert.Equal(r.UniqueId, c.UniqueId);
            // The tooltip is built from the provider name followed by " route".
            Assert.Equal("ORS route", r.ToolTipText);
        }
    }
}
