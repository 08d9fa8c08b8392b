/*
 * A CheckBox that paints all of itself: a rounded keyhole, a round gradient lamp at its left or
 * right end by Checked, the text to the right of the keyhole, and a border that shows or changes
 * colour while the mouse is over the control. OnPaint reads every keyhole, lamp, iris and border
 * setting from TemplateSwitch when one is set, so several switches can share one look. Text, font,
 * colours of back and fore, Checked and Enabled always come from the switch itself. Mouse enter
 * and leave set a hover flag and repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace velmelix.testForms
{
    /// <summary>
    /// An on/off switch: a lamp that slides in a keyhole, left when off and right when on, with the
    /// text beside it. It is a CheckBox, so a click toggles Checked before Click is raised.
    /// </summary>
    public class RoSwitch : CheckBox
    {
        public enum Styles { SwitchHorizontal }

        /// <summary>
        /// When this is set, OnPaint takes the slide, keyhole, lamp, iris and border properties
        /// from that switch and ignores this switch's own values for them.
        /// </summary>
        [Category("Misc"), Description("Switch whose look this one takes")] public RoSwitch TemplateSwitch { get; set; }
        [Category("Appearance"), Description("Form of the switch")] public Styles Style { get; set; } = Styles.SwitchHorizontal;
        /// <summary>
        /// The keyhole is h * (1 + SlideRatio) wide, where h is the inner height, and the lamp
        /// moves h * SlideRatio between off and on.
        /// </summary>
        [Category("Appearance"), Description("Distance the lamp slides, as a part of the switch height")] public double SlideRatio { get; set; } = 0.7;
        [Category("Appearance"), Description("Keyhole color")] public Color KeyholeColor { get; set; } = Color.White;
        [Category("Appearance"), Description("Keyhole border color")] public Color KeyholeBorderColor { get; set; } = Color.Black;
        [Category("Appearance"), Description("Keyhole border width")] public int KeyholeBorderWidth { get; set; } = 1;
        /// <summary>
        /// The lamp is inset by this on every side, so its diameter is h minus twice this value.
        /// </summary>
        [Category("Appearance"), Description("Space between keyhole and lamp")] public int KeyholeGap { get; set; } = 1;
        [Category("Appearance"), Description("Lamp center color when on")] public Color LampColorOnCenter { get; set; } = Color.LawnGreen;
        [Category("Appearance"), Description("Lamp edge color when on")] public Color LampColorOnOutside { get; set; } = Color.LawnGreen;
        [Category("Appearance"), Description("Lamp center color when off")] public Color LampColorOffCenter { get; set; } = Color.DimGray;
        [Category("Appearance"), Description("Lamp edge color when off")] public Color LampColorOffOutside { get; set; } = Color.DimGray;
        [Category("Appearance"), Description("Color of the ring around the lamp")] public Color IrisColor { get; set; } = Color.DarkSlateGray;
        [Category("Appearance"), Description("Width of the ring around the lamp")] public int IrisWidth { get; set; } = 1;
        [Category("Appearance"), Description("Border color of the control")] public Color SwitchBorderColor { get; set; } = Color.Maroon;
        /// <summary>
        /// With 0 no border shows until the mouse is over the switch; a 1-pixel border is drawn
        /// then.
        /// </summary>
        [Category("Appearance"), Description("Border width of the control")] public int SwitchBorderWidth { get; set; } = 0;
        [Category("Appearance"), Description("Border color when the mouse is over it")] public Color MouseOverBorderColor { get; set; } = Color.Gray;

        private bool mouseOver;

        public RoSwitch() : base()
        {
            // UserPaint with AllPaintingInWmPaint hands every pixel to OnPaint, and ResizeRedraw
            // repaints the whole control after a size change.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RoSwitch look = TemplateSwitch ?? this;
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // margin is never below 1, so the keyhole keeps a gap from the edge. While hovered,
            // border is at least 1, so a hover border appears even when SwitchBorderWidth is 0.
            int margin = Math.Max(1, look.SwitchBorderWidth), border = mouseOver ? margin : look.SwitchBorderWidth;
            float h = Height - 2 * margin;
            // Example: Height 24 and SwitchBorderWidth 0 give margin 1, h 22 and a keyhole 37.4
            // wide at (2, 1), ending at x 39.4.
            RectangleF keyhole = new RectangleF(margin + 1, margin, h * (1 + (float)look.SlideRatio), h);
            GraphicsPath keyholePath = QuaneLio.RoPanel.Outline(keyhole, h / 2);
            g.FillPath(new SolidBrush(look.KeyholeColor), keyholePath);
            if (look.KeyholeBorderWidth > 0) g.DrawPath(new Pen(look.KeyholeBorderColor, look.KeyholeBorderWidth), keyholePath);
            float d = h - 2 * look.KeyholeGap;
            // With the example above and gap 1, d is 20, so the lamp sits at x 3 when off and at
            // 39.4 - 1 - 20 = 18.4 when on, which is 15.4 = 22 * 0.7 apart.
            RectangleF lamp = new RectangleF(Checked ? keyhole.Right - look.KeyholeGap - d : keyhole.X + look.KeyholeGap, keyhole.Y + look.KeyholeGap, d, d);
            // A gap of half the height or more leaves no room for a lamp, and it is not drawn
            // then.
            if (d > 0)
            {
                GraphicsPath lampPath = new GraphicsPath();
                lampPath.AddEllipse(lamp);
                g.FillPath(new PathGradientBrush(lampPath)
                {
                    CenterColor = Checked ? look.LampColorOnCenter : look.LampColorOffCenter,
                    SurroundColors = new[] { Checked ? look.LampColorOnOutside : look.LampColorOffOutside }
                }, lampPath);
                if (look.IrisWidth > 0) g.DrawEllipse(new Pen(look.IrisColor, look.IrisWidth), lamp);
            }
            Rectangle textRect = new Rectangle((int)keyhole.Right + 4, 0, Width - (int)keyhole.Right - 4 - margin, Height);
            // Only the horizontal part of TextAlign counts; the text is always centred vertically
            // on a single line.
            TextFormatFlags align = TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter ? TextFormatFlags.HorizontalCenter
                : TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.BottomRight ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            // The pen is centred on the rectangle's edge, so an offset of half its width keeps the
            // whole border inside the control.
            if (border > 0)
                g.DrawRectangle(new Pen(mouseOver ? look.MouseOverBorderColor : look.SwitchBorderColor, border), border / 2f, border / 2f, Width - border, Height - border);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseOver = true;
            // The border depends on mouseOver, so the control must repaint when the flag changes.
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
