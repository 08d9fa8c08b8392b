using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ValteLor {
    /// <summary>
    /// Marker and button bitmaps. Marker bitmaps carry their anchor in Tag as a Point, the
    /// offset that puts the marker's tip on its map position.
    /// </summary>
    public static class MakeGraphic {

        // p_diameter wide circle centred on a p_size square bitmap
        public static Bitmap circle(int p_diameter, Color p_fill, int p_size, float p_borderWidth, Color p_borderColor) {
            Bitmap bmp = new Bitmap(p_size, p_size);
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float xy = (p_size - p_diameter) / 2f;
                using (Brush b = new SolidBrush(p_fill)) g.FillEllipse(b, xy, xy, p_diameter, p_diameter);
                if (p_borderWidth > 0) {
                    using (Pen p = new Pen(p_borderColor, p_borderWidth)) g.DrawEllipse(p, xy, xy, p_diameter, p_diameter);
                }
            }
            bmp.Tag = new Point(-p_size / 2, -p_size / 2);
            return bmp;
        }

        // "wpt": route waypoint, "HRwpt": hybrid-routing waypoint
        public static Bitmap numberBitmap(string p_kind, int p_number) {
            return pin(p_number.ToString(), p_kind == "HRwpt" ? Color.Purple : Color.DarkOrange, 24, 30);
        }

        // "normal" or "new" (a point inserted into a track)
        public static Bitmap trackpoint(string p_kind) {
            return circle(7, p_kind == "new" ? Color.Red : Color.Blue, 9, 1f, Color.White);
        }

        // kinds ending in "Icon" are 22x22 button images, the others 32x32 map markers
        public static Bitmap txtBitmap(string p_kind, string p_text) {
            Color color = p_text == "A" ? Color.Green : p_text == "B" ? Color.Red : Color.DarkOrange;
            if (!p_kind.EndsWith("Icon")) return pin(p_text, color, 32, 32);
            Bitmap bmp = new Bitmap(22, 22);
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush b = new SolidBrush(color)) g.FillEllipse(b, 1, 1, 20, 20);
                drawText(g, p_text, new RectangleF(0, 0, 22, 22), 10f);
            }
            bmp.Tag = new Point(-11, -11);
            return bmp;
        }

        // triangle in the control's text colour, for the panel header labels
        public static Image UpDownArrowImage(Control p_control, bool p_up) {
            int s = Math.Max(p_control.Height - 6, 4);
            Bitmap bmp = new Bitmap(s, s);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(p_control.ForeColor)) {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                PointF[] tri = p_up
                    ? new PointF[] { new PointF(0, s - 1), new PointF(s / 2f, 1), new PointF(s, s - 1) }
                    : new PointF[] { new PointF(0, 1), new PointF(s / 2f, s - 1), new PointF(s, 1) };
                g.FillPolygon(b, tri);
            }
            return bmp;
        }

        // a round head with text on a short stem; the tip is at the bottom centre, two pixels up
        private static Bitmap pin(string p_text, Color p_color, int p_width, int p_height) {
            Bitmap bmp = new Bitmap(p_width, p_height);
            int d = Math.Min(p_width, p_height - 8) - 2;
            float cx = p_width / 2f;
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(p_color)) {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(b, new PointF[] { new PointF(cx - 4, d - 2), new PointF(cx, p_height - 2), new PointF(cx + 4, d - 2) });
                g.FillEllipse(b, cx - d / 2f, 1, d, d);
                g.DrawEllipse(Pens.White, cx - d / 2f, 1, d, d);
                drawText(g, p_text, new RectangleF(cx - d / 2f, 1, d, d), d / 2.2f);
            }
            bmp.Tag = new Point(-p_width / 2, -(p_height - 2));
            return bmp;
        }

        private static void drawText(Graphics p_g, string p_text, RectangleF p_rect, float p_size) {
            using (Font f = new Font("Arial", p_size, FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat sf = new StringFormat()) {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                p_g.TextRenderingHint = TextRenderingHint.AntiAlias;
                p_g.DrawString(p_text, f, Brushes.White, p_rect, sf);
            }
        }
    }
}
