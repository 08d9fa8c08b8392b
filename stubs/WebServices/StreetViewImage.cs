// Stand-in for the Google Street View Static API image (maps.googleapis.com/maps/api/streetview): a plain PNG
// drawn for the request, sky and ground split at the horizon that the pitch gives, a compass scale along it for the
// heading and field of view, and the panorama's position, heading, pitch and fov written on it; where there is no
// imagery, Google's grey "Sorry, we have no imagery here." picture. Sizes are capped at 640 as Google caps them.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;

namespace WebServices
{
    public class StreetViewImage : Service
    {
        public override string Prefix { get { return "maps.googleapis.com/maps/api/streetview"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string[] size = (p_query["size"] ?? "").Split('x');
            int w, h;
            if (size.Length != 2 || !int.TryParse(size[0], out w) || !int.TryParse(size[1], out h) || w < 1 || h < 1)
            {
                Reply(p_context, "text/plain", System.Text.Encoding.UTF8.GetBytes("The size parameter is missing or invalid."), 400);
                return;
            }
            w = Math.Min(w, 640);
            h = Math.Min(h, 640);
            // heading defaults to 0, north, here; Google, when no heading is given, turns the
            // camera from the panorama toward the location asked for.
            double heading = Number(p_query["heading"], 0), pitch = Math.Max(-90, Math.Min(90, Number(p_query["pitch"], 0)));
            double fov = Math.Max(10, Math.Min(120, Number(p_query["fov"], 90)));
            // key and pano are not read here, unlike Google, which requires a key and can pick the
            // panorama by pano= instead of location.
            double[] at = Gazetteer.LatLon(p_query["location"]);
            double[] pano = at == null ? null : StreetViewMetadata.Panorama(at[0], at[1]);
            using (Bitmap bitmap = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 11))
            using (MemoryStream png = new MemoryStream())
            {
                if (pano == null)
                {
                    g.Clear(Color.FromArgb(228, 227, 223));
                    StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    g.DrawString("Sorry, we have no imagery here.", font, Brushes.DimGray, new RectangleF(0, 0, w, h), centre);
                }
                else
                {
                    double perDegree = w / fov;
                    float horizon = (float)Math.Max(0, Math.Min(h, h / 2 + pitch * perDegree));
                    g.Clear(Color.FromArgb(150, 190, 225));
                    g.FillRectangle(Brushes.DarkKhaki, 0, horizon, w, h - horizon);
                    g.DrawLine(Pens.White, 0, horizon, w, horizon);
                    for (int a = 0; a < 360; a += 10)
                    {
                        double d = ((a - heading) % 360 + 540) % 360 - 180;
                        if (Math.Abs(d) > fov / 2) continue;
                        float x = (float)(w / 2 + d * perDegree);
                        g.DrawLine(Pens.White, x, horizon - (a % 30 == 0 ? 10 : 5), x, horizon);
                        if (a % 30 == 0) g.DrawString(a % 90 == 0 ? "NESW".Substring(a / 90, 1) : a.ToString(), font, Brushes.White, x - 8, horizon - 30);
                    }
                    g.DrawLine(Pens.Red, w / 2 - 8, h / 2, w / 2 + 8, h / 2);
                    g.DrawLine(Pens.Red, w / 2, h / 2 - 8, w / 2, h / 2 + 8);
                    g.DrawString("Street View stand-in  " + Gazetteer.Nearest(pano[0], pano[1]).Name + "\n" + Gazetteer.Text(pano[0]) + ", " + Gazetteer.Text(pano[1])
                        + "\nheading " + heading + "°  pitch " + pitch + "°  fov " + fov + "°", font, Brushes.Black, 8, 8);
                }
                bitmap.Save(png, ImageFormat.Png);
                Reply(p_context, "image/png", png.ToArray());
            }
        }

        static double Number(string p_text, double p_default)
        {
            double value;
            return double.TryParse(p_text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : p_default;
        }
    }
}
