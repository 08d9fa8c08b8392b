// Stand-in for the Google place icons that Places answers name (maps.gstatic.com/mapfiles/place_api/icons/v1/png_71/<kind>-71.png).
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace WebServices
{
    /// <summary>The place icons: a coloured disc with the kind's first letter, 71 pixels as Google's png_71 set.</summary>
    public class GooglePlaceIcons : Service
    {
        public override string Prefix { get { return "maps.gstatic.com/mapfiles/place_api/icons"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string kind = Path.GetFileNameWithoutExtension(p_context.Request.Url.AbsolutePath).Split('-')[0];
            Color colour = Color.FromArgb(255, 80 + Math.Abs(kind.GetHashCode()) % 150, 90 + Math.Abs(kind.GetHashCode() / 7) % 120, 170);
            // The image is a letter drawn on a coloured disc, not the pictogram that Google serves
            // for the kind.
            using (Bitmap bmp = new Bitmap(71, 71))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 30, FontStyle.Bold, GraphicsUnit.Pixel))
            using (MemoryStream png = new MemoryStream())
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillEllipse(new SolidBrush(colour), 2, 2, 66, 66);
                g.DrawEllipse(new Pen(Color.White, 4), 2, 2, 66, 66);
                StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(kind.Substring(0, 1).ToUpperInvariant(), font, Brushes.White, new RectangleF(0, 0, 71, 71), centred);
                bmp.Save(png, ImageFormat.Png);
                Reply(p_context, "image/png", png.ToArray());
            }
        }
    }
}
