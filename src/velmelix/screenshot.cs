using System.Drawing;
using GMap.NET;

namespace velmelix {
    public static class screenshot {

        // copies the screen area p_source into a new bitmap, at p_destination in the bitmap
        public static Bitmap CaptureImage(Point p_target, Point p_destination, Rectangle p_source, PointLatLng p_center) {
            Bitmap bmp = new Bitmap(p_source.Width, p_source.Height);
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.CopyFromScreen(p_source.Location, p_destination, p_source.Size);
            }
            return bmp;
        }
    }
}
