using System.Drawing;
using GMap.NET;

namespace velmelix {
    /// <summary>
    /// Street-picture camera: position, view direction and tilt in degrees, zoom as the field of
    /// view in degrees (90 = not zoomed), and the picture size. Two memories hold a view.
    /// </summary>
    public static class Camera {
        public static PointLatLng Location;
        public static int Direction;
        public static int Tilt;
        public static int Zoom = 90;
        public static Size PictureSize;

        private static PointLatLng location1, location2;
        private static int direction1, direction2;
        private static int tilt1, tilt2;
        private static int zoom1 = 90, zoom2 = 90;

        public static void StoreView1() {
            location1 = Location; direction1 = Direction; tilt1 = Tilt; zoom1 = Zoom;
        }

        public static void StoreView2() {
            location2 = Location; direction2 = Direction; tilt2 = Tilt; zoom2 = Zoom;
        }

        public static void RecallView1() {
            Location = location1; Direction = direction1; Tilt = tilt1; Zoom = zoom1;
        }

        public static void RecallView2() {
            Location = location2; Direction = direction2; Tilt = tilt2; Zoom = zoom2;
        }
    }
}
