using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QuaneLio
{
    /// <summary>
    /// A picture button shaped by MaskPicture: only the mask pixels with an alpha above
    /// OpacityThreshold belong to the button (they make its Region), so clicks outside them fall through.
    /// </summary>
    [DefaultEvent("Click")]
    public class RoMaskedPicture : Control
    {
        public enum Styles { Picture }

        [Category("Appearance"), Description("How the button is drawn")] public Styles Style { get; set; } = Styles.Picture;
        [Category("Appearance"), Description("Picture whose opaque pixels give the button its shape")]
        public Bitmap MaskPicture { get { return maskPicture; } set { maskPicture = value; reshape(); } }
        [Category("Appearance"), Description("Mask pixels with a higher alpha (0-255) are part of the button")]
        public int OpacityThreshold { get { return opacityThreshold; } set { opacityThreshold = value; reshape(); } }
        [Category("Appearance"), Description("Opacity of the BackgroundImage in %")] public int PictureOpacity { get; set; } = 100;
        [Category("Appearance"), Description("Background color when the mouse is over it")] public Color MouseOverBackColor { get; set; } = Color.YellowGreen;

        private Bitmap maskPicture;
        private int opacityThreshold = 9;
        private bool mouseOver;

        public RoMaskedPicture() : base()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.ResizeRedraw, true);
        }

        private void reshape()
        {
            if (MaskPicture == null || Width == 0 || Height == 0) { Region = null; return; }
            Region region = new Region(Rectangle.Empty);
            using (Bitmap mask = new Bitmap(MaskPicture, Size))
                for (int y = 0; y < mask.Height; y++)
                    for (int x = 0; x < mask.Width; x++)
                        if (mask.GetPixel(x, y).A > OpacityThreshold) region.Union(new Rectangle(x, y, 1, 1));
            Region = region;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            reshape();
        }

        // Where the window is not shaped by the Region (Mono), the parent color is painted outside the mask.
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Parent != null && Region != null)
            {
                e.Graphics.ResetClip();
                e.Graphics.FillRectangle(new SolidBrush(Parent.BackColor), ClientRectangle);
                e.Graphics.Clip = Region;
            }
            e.Graphics.FillRectangle(new SolidBrush(mouseOver ? MouseOverBackColor : BackColor), ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackgroundImage != null)
            {
                ImageAttributes fade = new ImageAttributes();
                fade.SetColorMatrix(new ColorMatrix { Matrix33 = PictureOpacity / 100f });
                Rectangle r = ClientRectangle;
                if (BackgroundImageLayout == ImageLayout.Zoom)
                {
                    float scale = Math.Min((float)Width / BackgroundImage.Width, (float)Height / BackgroundImage.Height);
                    Size s = new Size((int)(BackgroundImage.Width * scale), (int)(BackgroundImage.Height * scale));
                    r = new Rectangle((Width - s.Width) / 2, (Height - s.Height) / 2, s.Width, s.Height);
                }
                else if (BackgroundImageLayout != ImageLayout.Stretch)
                    r = new Rectangle(BackgroundImageLayout == ImageLayout.Center ? (Width - BackgroundImage.Width) / 2 : 0,
                        BackgroundImageLayout == ImageLayout.Center ? (Height - BackgroundImage.Height) / 2 : 0, BackgroundImage.Width, BackgroundImage.Height);
                e.Graphics.DrawImage(BackgroundImage, r, 0, 0, BackgroundImage.Width, BackgroundImage.Height, GraphicsUnit.Pixel, fade);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseOver = false;
            Invalidate();
        }
    }
}
