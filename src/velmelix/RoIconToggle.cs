using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace velmelix
{
    [DefaultEvent("MouseClick")]
    public class RoIconToggle : Button
    {
        private Color _backColor;
        private Brush backColorBrush = new SolidBrush(Color.GhostWhite);
        private GraphicsPath controlGraphPath;
        public Pen borderPen = new Pen(Color.Silver);
        private GraphicsPath borderGraphPath;
        private StringFormat textStringFormat;
        private string paintMode;
        private bool initializing = true;

        public enum Styles { System, Rectangle, Ellipse, RoundedCorners }
        public enum AlignmentH { Left, Center, Right }
        public enum AlignmentV { Top, Center, Bottom }

        public RoIconToggle() : base()
        {
            UseVisualStyleBackColor = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            MouseEnter += mEnter;
            MouseLeave += mLeave;
            BackColorChanged += mLeave;
            Resize += resize;
            controlRectangle = new RectangleF(0, 0, Width, Height);
            borderRectangle = new RectangleF(1, 1, Width - 2, Height - 2);
            (controlGraphPath, borderGraphPath) = getOutline();
            this.Region = new Region(controlGraphPath);
            this.BackgroundImageLayout = ImageLayout.Zoom;
            paintMode = "normal";
            borderPen.Alignment = PenAlignment.Inset;
            drawFont = this.Font;
        }

        private void resize(object? sender, EventArgs e)
        {
            controlRectangle = new RectangleF(0, 0, Width, Height);
            (controlGraphPath, borderGraphPath) = getOutline();
            this.Region = new Region(controlGraphPath);
        }

        private void mEnter(object? sender, EventArgs e)
        {
            paintMode = "mouseOver";
            Refresh();
        }

        private void mLeave(object? sender, EventArgs e)
        {
            paintMode = "normal";
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Style == Styles.System) { base.OnPaint(e); return; }
            (controlGraphPath, borderGraphPath) = getOutline();
            this.Region = new Region(controlGraphPath);
            if (paintMode == "mouseOver")
            {
                paintMouseOver(controlGraphPath, textStringFormat, e);
                paintMode = "normal";
            }
            else
            {
                if (this.Enabled == true)
                {
                    if (this.Focused == true)
                    {
                        paintFocussed(controlGraphPath, textStringFormat, e);
                    }
                    else
                    {
                        paintNormal(controlGraphPath, textStringFormat, e);
                    }
                }
                else
                {
                    paintDisabled(controlGraphPath, textStringFormat, e);
                }
            }
        }

        private void paintNormal(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.FromArgb(Transparency, BackColor));
            ne.Graphics.FillPath(backColorBrush, p_path);
            if (this.Active == true)
            {
                paintImage(BackImageActive, ActiveBackImageScale, controlRectangle, ne);
            }
            else
            {
                paintImage(BackImageInactive, InactiveBackImageScale, controlRectangle, ne);
            }
            borderPen = new Pen(this.BorderColor, (float)BorderWidth);
            borderPen.Alignment = PenAlignment.Inset;
            if (BorderWidth > 0)
            {
                ne.Graphics.DrawPath(borderPen, borderGraphPath);
            }
        }

        private void paintFocussed(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs fe)
        {
            paintNormal(p_path, p_strFormat, fe);
            fe.Graphics.DrawString(this.Text, drawFont, new SolidBrush(this.ForeColor), textRectangle, p_strFormat);
        }

        private void paintMouseOver(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.FromArgb(255, MouseOverBackColor));
            ne.Graphics.FillPath(backColorBrush, p_path);
            paintImage((System.Drawing.Bitmap)this.BackgroundImage, InactiveBackImageScale, controlRectangle, ne);
            if (MouseOverBorderWidth > 0)
            {
                borderPen = new Pen(MouseOverBorderColor, (float)MouseOverBorderWidth);
                borderPen.Alignment = PenAlignment.Inset;
                ne.Graphics.DrawPath(borderPen, borderGraphPath);
            }
        }

        private void paintDisabled(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.Silver);
            ne.Graphics.FillPath(backColorBrush, p_path);
        }

        private (GraphicsPath controlGraphPath, GraphicsPath borderGraphPath) getOutline()
        {
            GraphicsPath cGPath = new GraphicsPath();
            GraphicsPath bGPath = new GraphicsPath();
            controlRectangle = new RectangleF(0, 0, Width, Height);
            borderRectangle = new RectangleF(1, 1, Width - 2, Height - 2);

            switch (Style)
            {
                case Styles.System:
                case Styles.Rectangle:
                    cGPath.AddRectangle(controlRectangle);
                    bGPath.AddRectangle(borderRectangle);
                    break;
                case Styles.RoundedCorners:
                    if (CornerRadius > 0)
                    {
                        cGPath = GetRoundedPath(controlRectangle, CornerRadius);
                        bGPath = GetRoundedPath(borderRectangle, CornerRadius);
                    }
                    else
                    {
                        cGPath.AddRectangle(controlRectangle);
                        bGPath.AddRectangle(borderRectangle);
                    }
                    break;
                case Styles.Ellipse:
                    cGPath.AddEllipse(0, 0, this.ClientSize.Width, this.ClientSize.Height);
                    bGPath.AddEllipse(1, 1, this.ClientSize.Width - 2, this.ClientSize.Height - 2);
                    break;
            }
            return (cGPath, bGPath);
        }

        private void paintImage(Bitmap? p_bitmap, float p_scale, RectangleF p_rectangle, PaintEventArgs be)
        {
            if (p_bitmap == null) { return; }
            if (p_bitmap.Width < 8) { return; }
            Bitmap bitmap = p_bitmap;
            switch (this.BackgroundImageLayout)
            {
                case ImageLayout.None:
                    be.Graphics.DrawImageUnscaled(bitmap, (int)p_rectangle.X, (int)p_rectangle.Y);
                    break;
                case ImageLayout.Center:
                    int x = ((int)p_rectangle.X + (int)(p_rectangle.Width / 2) - bitmap.Width / 2);
                    int y = ((int)p_rectangle.Y + (int)(p_rectangle.Height / 2) - bitmap.Height / 2);
                    be.Graphics.DrawImage(bitmap, new Point(x, y));
                    break;
                case ImageLayout.Zoom:
                    float ratio = Math.Min(p_rectangle.Width / bitmap.Width, p_rectangle.Height / bitmap.Height);
                    ratio = ratio * p_scale / 100;
                    Bitmap zoomBitmap = new Bitmap(bitmap, new Size((int)(bitmap.Width * ratio), (int)(bitmap.Height * ratio)));
                    int centerX = ((int)p_rectangle.X + ((int)p_rectangle.Width / 2) - zoomBitmap.Width / 2);
                    int centerY = ((int)p_rectangle.Y + ((int)p_rectangle.Height / 2) - zoomBitmap.Height / 2);
                    Point centerPoint = new Point(centerX, centerY);
                    be.Graphics.DrawImage(zoomBitmap, centerPoint);
                    zoomBitmap.Dispose();
                    break;
                case ImageLayout.Stretch:
                    be.Graphics.DrawImage(bitmap, p_rectangle);
                    break;
                default:
                    break;
            }
        }

        private GraphicsPath GetRoundedPath(RectangleF Rect, int radius)
        {
            // AddArc takes the bounding rectangle and NOT the X,Y coordinates of the corner of the arc as the args, so need to jump through a few hoops to add each arc.
            GraphicsPath gp = new GraphicsPath();

            gp.AddArc(Rect.X, Rect.Y, radius * 2, radius * 2, 180, 90);       //  top left arc	
            gp.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y); //  top line

            gp.AddArc(Rect.X + Rect.Width - (radius * 2), Rect.Y, radius * 2, radius * 2, 270, 90);   //	 top right arc
            gp.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius); //	right line

            gp.AddArc(Rect.X + Rect.Width - (radius * 2), Rect.Y + Rect.Height - (radius * 2), radius * 2, radius * 2, 0, 90);  //  bottom right arc
            gp.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height); //		bottom line	

            gp.AddArc(Rect.X, Rect.Y + Rect.Height - (radius * 2), radius * 2, radius * 2, 90, 90);  //  bot left corner
            gp.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius); // left line

            gp.CloseFigure();
            return gp;
        }

        private GraphicsPath GetRoundCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2.0F;
            GraphicsPath gp = new GraphicsPath();
            RectangleF Rect1 = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height, p_rect.Height);
            RectangleF Rect2 = new RectangleF(p_rect.X + p_rect.Width - (radius * 2), p_rect.Y, p_rect.Height, p_rect.Height);
            gp.AddArc(Rect1, 90, 180);
            gp.AddLine(p_rect.X + radius, p_rect.Y, p_rect.X + p_rect.Width - radius, p_rect.Y);
            gp.AddArc(Rect2, 270, 180);
            gp.AddLine(p_rect.X + p_rect.Width - radius, p_rect.Y + p_rect.Height, p_rect.X + radius, p_rect.Y + p_rect.Height);
            gp.CloseFigure();
            return gp;
        }

        private GraphicsPath GetRoundLeftCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2.0F;
            GraphicsPath gp = new GraphicsPath();
            RectangleF Rect1 = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height, p_rect.Height);
            gp.AddArc(Rect1, 90, 180);
            gp.AddLine(p_rect.X + radius, p_rect.Y, p_rect.X + p_rect.Width, p_rect.Y);
            gp.AddLine(p_rect.X + p_rect.Width, p_rect.Y, p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height);
            gp.AddLine(p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height, p_rect.X + radius, p_rect.Y + p_rect.Height);
            gp.CloseFigure();
            return gp;
        }

        private GraphicsPath GetRoundRightCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2.0F;
            GraphicsPath gp = new GraphicsPath();
            RectangleF Rect2 = new RectangleF(p_rect.X + p_rect.Width - (radius * 2), p_rect.Y, p_rect.Height, p_rect.Height);
            gp.AddLine(p_rect.X, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y);
            gp.AddLine(p_rect.X, p_rect.Y, p_rect.X + p_rect.Width - radius, p_rect.Y);
            gp.AddArc(Rect2, 270, 180);
            gp.AddLine(p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y + p_rect.Height);
            gp.CloseFigure();
            return gp;
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Inactive state background image")]
        [Category("Appearance")]
        public Bitmap? BackImageInactive { get; set; } = null!;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Active state background image")]
        [Category("Appearance")]
        public Bitmap? BackImageActive { get; set; } = null!;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Toggle state")]
        [Category("Appearance")]
        public bool Active { get; set; } = false;

        public override Color BackColor
        {
            get { return _backColor.IsEmpty ? Color.White : _backColor; }
            set
            {
                if (_backColor != value)
                {
                    _backColor = value;
                    Invalidate();
                }
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Background color when the mouse is over it")]
        [Category("Appearance")]
        public Color MouseOverBackColor { get; set; } = Color.YellowGreen;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border width when the mouse is over it")]
        [Category("Appearance")]
        public int MouseOverBorderWidth { get; set; } = 2;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border color when the mouse is over it")]
        [Category("Appearance")]
        public Color MouseOverBorderColor { get; set; } = Color.Orange;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border width")]
        [Category("Appearance")]
        public int BorderWidth { get; set; } = 1;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border color")]
        [Category("Appearance")]
        public Color BorderColor { get; set; } = Color.Black;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border color when the button has focus")]
        [Category("Appearance")]
        public Color FocussedBorderColor { get; set; } = Color.Black;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Outline form of the button")]
        [Category("Appearance")]
        public Styles Style { get; set; } = Styles.Rectangle;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Radius of the button corners")]
        [Category("Appearance")]
        public int CornerRadius { get; set; } = 9;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Transparency of the button background color")]
        [Category("Appearance")]
        public int Transparency { get; set; } = 255;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Scale of the inactive background image in %")]
        [Category("Appearance")]
        public float InactiveBackImageScale { get; set; } = 100;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Scale of the active background image in %")]
        [Category("Appearance")]
        public float ActiveBackImageScale { get; set; } = 100;

        RectangleF controlRectangle;

        RectangleF borderRectangle;

        RectangleF imageLeftRectangle;

        RectangleF imageRightRectangle;

        RectangleF textRectangle;

        Font drawFont;

    }
}
