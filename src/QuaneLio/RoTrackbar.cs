using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuaneLio
{
    /// <summary>
    /// A horizontal trackbar on a button: click or drag to set Value, the wheel steps it by
    /// MouseWheelStep. Value stays within MinValue..MaxValue and is mirrored in Text, so
    /// TextChanged reports every change; Click follows a click on the bar.
    /// </summary>
    [DefaultEvent("TextChanged")]
    public class RoTrackbar : Button
    {
        public enum Styles { Rectangles, Circles }

        [Category("Misc"), Description("Value, kept within MinValue and MaxValue")]
        public int Value { get { return trackValue; } set { trackValue = Math.Max(MinValue, Math.Min(MaxValue, value)); Text = trackValue.ToString(); Invalidate(); } }
        [Category("Misc"), Description("Lowest value")] public int MinValue { get; set; } = 0;
        [Category("Misc"), Description("Highest value")] public int MaxValue { get; set; } = 100;
        [Category("Misc"), Description("Value change per mouse wheel notch")] public int MouseWheelStep { get; set; } = 1;
        [Category("Misc"), Description("Trackbar whose look this one takes")] public RoTrackbar TemplateTrackbar { get; set; }
        [Category("Appearance"), Description("Rectangles: square bar and slider; Circles: round bar ends and an elliptic slider")] public Styles Style { get; set; } = Styles.Circles;
        [Category("Appearance"), Description("Slider width in % of its height")] public int EllipseProportion { get; set; } = 60;
        [Category("Appearance"), Description("Bar color")] public Color BarColor { get; set; } = Color.LightGray;
        [Category("Appearance"), Description("Fill the bar with a gradient from BarColorStart to BarColorEnd")] public bool GradientBarColor { get; set; }
        [Category("Appearance"), Description("Gradient start color")] public Color BarColorStart { get; set; } = Color.White;
        [Category("Appearance"), Description("Gradient end color")] public Color BarColorEnd { get; set; } = Color.Black;
        [Category("Appearance"), Description("Draw a border around the bar")] public bool BarBorder { get; set; } = true;
        [Category("Appearance"), Description("Bar border color")] public Color BarBorderColor { get; set; } = Color.Black;
        [Category("Appearance"), Description("Bar border color when the mouse is over it")] public Color HoverBorderColor { get; set; } = Color.Red;
        [Category("Appearance"), Description("Slider color")] public Color SliderColor { get; set; } = Color.Black;
        [Category("Appearance"), Description("Draw tick marks")] public bool TickMarks { get; set; }
        [Category("Appearance"), Description("Values between tick marks")] public int TickMarkInterval { get; set; } = 10;
        [Category("Appearance"), Description("Tick mark color")] public Color TickMarkColor { get; set; } = Color.Black;
        [Category("Appearance"), Description("Write the value beside the bar, at the TextAlign side")] public bool WriteValueText { get; set; } = true;

        private int trackValue;
        private bool mouseOver;

        public RoTrackbar() : base()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        // The area of the bar and the slider: the client area less the value text.
        private Rectangle barArea(RoTrackbar p_look)
        {
            if (!p_look.WriteValueText) return ClientRectangle;
            int w = TextRenderer.MeasureText(MaxValue.ToString(), Font).Width + 2;
            bool textLeft = TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.BottomLeft;
            return new Rectangle(textLeft ? w : 0, 0, Width - w, Height);
        }

        private float sliderWidth(RoTrackbar p_look, Rectangle p_area)
        {
            return (p_area.Height - 4) * p_look.EllipseProportion / 100f;
        }

        private float xOf(int p_value, Rectangle p_area, float p_sliderWidth)
        {
            float range = Math.Max(1, MaxValue - MinValue);
            return p_area.X + p_sliderWidth / 2 + (p_area.Width - p_sliderWidth) * (p_value - MinValue) / range;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RoTrackbar look = TemplateTrackbar ?? this;
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle area = barArea(look);
            float sw = sliderWidth(look, area);
            float h = area.Height - 4, cy = area.Height / 2f;
            RectangleF bar = new RectangleF(area.X + 1, cy - h / 4, area.Width - 2, h / 2);
            GraphicsPath barPath = RoPanel.Outline(bar, look.Style == Styles.Circles ? bar.Height / 2 : 0);
            Brush barBrush = look.GradientBarColor && bar.Width > 0 ? new LinearGradientBrush(bar, look.BarColorStart, look.BarColorEnd, 0f) : (Brush)new SolidBrush(look.BarColor);
            g.FillPath(barBrush, barPath);
            if (look.BarBorder) g.DrawPath(new Pen(mouseOver ? look.HoverBorderColor : look.BarBorderColor), barPath);
            if (look.TickMarks && look.TickMarkInterval > 0)
                for (int v = MinValue; v <= MaxValue; v += look.TickMarkInterval)
                    g.DrawLine(new Pen(look.TickMarkColor), xOf(v, area, sw), bar.Bottom + 1, xOf(v, area, sw), area.Bottom - 1);
            RectangleF slider = new RectangleF(xOf(Value, area, sw) - sw / 2, 2, sw, h);
            if (look.Style == Styles.Circles) g.FillEllipse(new SolidBrush(look.SliderColor), slider);
            else g.FillRectangle(new SolidBrush(look.SliderColor), slider);
            if (look.WriteValueText)
            {
                Rectangle textRect = area.X > 0 ? new Rectangle(0, 0, area.X, Height) : new Rectangle(area.Right, 0, Width - area.Right, Height);
                TextRenderer.DrawText(g, Value.ToString(), Font, textRect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }

        private void valueFromMouse(int p_x)
        {
            Rectangle area = barArea(TemplateTrackbar ?? this);
            float sw = sliderWidth(TemplateTrackbar ?? this, area);
            Value = MinValue + (int)Math.Round((p_x - area.X - sw / 2) / Math.Max(1, area.Width - sw) * (MaxValue - MinValue));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) valueFromMouse(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) valueFromMouse(e.X);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Value += Math.Sign(e.Delta) * MouseWheelStep;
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
