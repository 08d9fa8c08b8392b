using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaneLio
{
    /// <summary>
    /// An owner-drawn tooltip shown at a point of a control (offset by TipOffset), with its own
    /// font, padding around the text and border.
    /// </summary>
    public class RoToolTip
    {
        public Point TipOffset = new Point(0, 0);
        public Font TipFont = SystemFonts.DefaultFont;
        public int TipTextPadding = 2;
        public int BorderWidth = 1;
        public string BodyText = "";
        public bool Active = true;

        private ToolTip tip = new ToolTip { OwnerDraw = true, BackColor = SystemColors.Info, ForeColor = SystemColors.InfoText };

        public RoToolTip()
        {
            tip.Popup += (s, e) =>
            {
                Size t = TextRenderer.MeasureText(BodyText, TipFont);
                e.ToolTipSize = new Size(t.Width + 2 * (TipTextPadding + BorderWidth), t.Height + 2 * (TipTextPadding + BorderWidth));
            };
            tip.Draw += (s, e) =>
            {
                e.Graphics.FillRectangle(new SolidBrush(tip.ForeColor), e.Bounds);
                e.Graphics.FillRectangle(new SolidBrush(tip.BackColor), Rectangle.Inflate(e.Bounds, -BorderWidth, -BorderWidth));
                Rectangle inner = Rectangle.Inflate(e.Bounds, -(TipTextPadding + BorderWidth), -(TipTextPadding + BorderWidth));
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, TipFont, inner, tip.ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
            };
        }

        public void Show(string p_text, Control p_control, Point p_point, int p_duration)
        {
            if (!Active) return;
            BodyText = p_text;
            tip.Show(p_text, p_control, p_point.X + TipOffset.X, p_point.Y + TipOffset.Y, p_duration);
        }

        public void Hide(Control p_control)
        {
            tip.Hide(p_control);
        }
    }
}
