using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuaneLio
{
    /// <summary>
    /// A radio button drawn as a round or square button with the text beside it; the control
    /// outline shows while the mouse is over it.
    /// </summary>
    public class RoRadioButton : RadioButton
    {
        public enum Styles { Rectangle, RoundedCorners }
        public enum ButtonStyles { Circle, Square }

        [Category("Misc"), Description("Radio button whose look this one takes")] public RoRadioButton TemplateButton { get; set; }
        [Category("Appearance"), Description("Outline form of the control")] public Styles Style { get; set; } = Styles.Rectangle;
        [Category("Appearance"), Description("Radius of the outline corners")] public int CornerRadius { get; set; } = 7;
        [Category("Appearance"), Description("Form of the button")] public ButtonStyles ButtonStyle { get; set; } = ButtonStyles.Circle;
        [Category("Appearance"), Description("Button size")] public int ButtonSize { get; set; } = 12;
        [Category("Appearance"), Description("Button border color")] public Color ButtonBorderColor { get; set; } = Color.Black;
        [Category("Appearance"), Description("Button border width")] public int ButtonBorderWidth { get; set; } = 1;
        [Category("Appearance"), Description("Button color when checked")] public Color ButtonOnBackColor { get; set; } = Color.LawnGreen;
        [Category("Appearance"), Description("Button color when not checked")] public Color ButtonOffBackColor { get; set; } = Color.Transparent;
        [Category("Appearance"), Description("Outline color when the mouse is over it")] public Color MouseOverBorderColor { get; set; } = Color.Green;
        [Category("Appearance"), Description("Outline width when the mouse is over it")] public int MouseOverBorderWidth { get; set; } = 2;

        private bool mouseOver;

        public RoRadioButton() : base()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RoRadioButton look = TemplateButton ?? this;
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int gap = Math.Max(2, look.MouseOverBorderWidth + 2);
            RectangleF button = new RectangleF(gap, (Height - look.ButtonSize) / 2f, look.ButtonSize, look.ButtonSize);
            Brush fill = new SolidBrush(Checked ? look.ButtonOnBackColor : look.ButtonOffBackColor);
            if (look.ButtonStyle == ButtonStyles.Circle) g.FillEllipse(fill, button); else g.FillRectangle(fill, button);
            if (look.ButtonBorderWidth > 0)
            {
                Pen pen = new Pen(look.ButtonBorderColor, look.ButtonBorderWidth);
                if (look.ButtonStyle == ButtonStyles.Circle) g.DrawEllipse(pen, button); else g.DrawRectangle(pen, button.X, button.Y, button.Width, button.Height);
            }
            Rectangle textRect = new Rectangle((int)button.Right + 4, 0, Width - (int)button.Right - 4 - gap, Height);
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            if (mouseOver && look.MouseOverBorderWidth > 0)
            {
                float inset = look.MouseOverBorderWidth / 2f;
                g.DrawPath(new Pen(look.MouseOverBorderColor, look.MouseOverBorderWidth),
                    RoPanel.Outline(new RectangleF(inset, inset, Width - 2 * inset, Height - 2 * inset), look.Style == Styles.RoundedCorners ? look.CornerRadius : 0));
            }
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
