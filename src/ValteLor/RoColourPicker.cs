/*
 * Builds the whole dialog in code: 48 swatch buttons, a before and a chosen preview panel, the
 * HTML box and three buttons. A swatch click, the system colour dialog or six typed hex digits
 * each update the private selected colour and the chosen panel, and only OK copies selected into
 * the public properties. select and the text box handler share the settingText flag, so text
 * written by code is never parsed back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ValteLor
{
    /// <summary>
    /// Colour dialog: a palette, an HTML code box (#rrggbb) and the system colour dialog for any
    /// other colour. OK stores the choice in NewFinalColor and NewHTMLColor; Cancel or closing
    /// leaves them at the colour the picker was opened with.
    /// </summary>
    public class RoColourPicker : Form
    {
        public Color NewFinalColor { get; private set; }
        public string NewHTMLColor { get; private set; }

        private Color selected;
        /// <summary>
        /// True only while select writes txbHtml, so txbHtml_TextChanged ignores that change.
        /// </summary>
        private bool settingText;
        private IContainer components = new Container();
        private Panel pnlNew;
        private TextBox txbHtml;

        private static readonly Color[] hues = { Color.Red, Color.DarkOrange, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.DarkViolet, Color.Magenta };
        /// <summary>
        /// These are rows 1 to 5: a negative part blends the hue toward black, a positive part
        /// toward white, and 0 leaves the pure hue.
        /// </summary>
        private static readonly float[] shades = { -0.6f, -0.3f, 0f, 0.35f, 0.7f };

        /// <param name="p_showHtmlCode">show the box where the colour can be read and typed as HTML code</param>
        /// <param name="p_showTips">show tooltips on the controls</param>
        public RoColourPicker(Color p_initial, bool p_showHtmlCode, bool p_showTips)
        {
            NewFinalColor = p_initial;
            NewHTMLColor = htmlOf(p_initial);
            ToolTip tips = new ToolTip(components) { Active = p_showTips };

            // Row 0 plus one row per shade gives 6 rows of 8 swatches, 24 pixels apart.
            for (int row = 0; row <= shades.Length; row++)
                for (int col = 0; col < hues.Length; col++)
                {
                    // Row 0 is a grey ramp, where col * 255 / 7 gives 0, 36, 72, 109, 145, 182,
                    // 218 and 255.
                    Color c = row == 0 ? Color.FromArgb(col * 255 / 7, col * 255 / 7, col * 255 / 7)
                        : blend(hues[col], shades[row - 1] < 0 ? Color.Black : Color.White, Math.Abs(shades[row - 1]));
                    Button swatch = new Button { Name = "swatch" + row + col, BackColor = c, FlatStyle = FlatStyle.Flat, Location = new Point(10 + col * 24, 10 + row * 24), Size = new Size(22, 22) };
                    swatch.FlatAppearance.BorderColor = Color.Gray;
                    swatch.Click += (s, e) => select(((Button)s).BackColor);
                    tips.SetToolTip(swatch, "Click to choose this colour");
                    Controls.Add(swatch);
                }

            Panel pnlOld = new Panel { BackColor = p_initial, BorderStyle = BorderStyle.FixedSingle, Location = new Point(10, 164), Size = new Size(44, 22) };
            pnlNew = new Panel { Name = "pnlNew", BorderStyle = BorderStyle.FixedSingle, Location = new Point(56, 164), Size = new Size(44, 22) };
            txbHtml = new TextBox { Name = "txbHtml", Location = new Point(106, 165), Size = new Size(62, 20), Visible = p_showHtmlCode };
            txbHtml.TextChanged += txbHtml_TextChanged;
            Button btnMore = new Button { Name = "btnMore", Text = "...", Location = new Point(172, 164), Size = new Size(30, 23) };
            btnMore.Click += btnMore_Click;
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(46, 196), Size = new Size(75, 23) };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(127, 196), Size = new Size(75, 23) };
            tips.SetToolTip(pnlOld, "Colour before");
            tips.SetToolTip(pnlNew, "Chosen colour");
            tips.SetToolTip(txbHtml, "Colour as HTML code #rrggbb");
            tips.SetToolTip(btnMore, "More colours");
            Controls.AddRange(new Control[] { pnlOld, pnlNew, txbHtml, btnMore, btnOk, btnCancel });

            Text = "Colour";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(212, 228);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Runs last because select writes pnlNew and txbHtml, which must already exist; the
            // text is set even when the box is hidden.
            select(p_initial);
        }

        /// <summary>
        /// Moves each channel the given part of the way toward the target and truncates: Red toward
        /// black by 0.6 gives (102, 0, 0), and toward white by 0.35 gives (255, 89, 89).
        /// </summary>
        private static Color blend(Color p_color, Color p_target, float p_part)
        {
            return Color.FromArgb((int)(p_color.R + (p_target.R - p_color.R) * p_part), (int)(p_color.G + (p_target.G - p_color.G) * p_part), (int)(p_color.B + (p_target.B - p_color.B) * p_part));
        }

        /// <summary>
        /// Lower-case #rrggbb; alpha is dropped.
        /// </summary>
        private static string htmlOf(Color p_color)
        {
            return "#" + p_color.R.ToString("x2") + p_color.G.ToString("x2") + p_color.B.ToString("x2");
        }

        private void select(Color p_color)
        {
            selected = p_color;
            pnlNew.BackColor = p_color;
            settingText = true;
            // Without the flag the handler would parse this text again and replace a translucent
            // colour with its opaque form.
            txbHtml.Text = htmlOf(p_color);
            settingText = false;
        }

        private void txbHtml_TextChanged(object sender, EventArgs e)
        {
            // Partial input is ignored until exactly six hex digits remain, with or without '#'.
            string hex = txbHtml.Text.Trim().TrimStart('#');
            if (settingText || hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb)) return;
            // Six digits parse to a value with zero alpha (ff8000 gives 0x00FF8000), so alpha is
            // forced to 255; the box text stays as typed.
            selected = Color.FromArgb(255, Color.FromArgb(rgb));
            pnlNew.BackColor = selected;
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            // Opens on the current choice; Cancel in that dialog keeps it.
            using (ColorDialog dialog = new ColorDialog { Color = selected, FullOpen = true })
                if (dialog.ShowDialog(this) == DialogResult.OK) select(dialog.Color);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            NewFinalColor = selected;
            NewHTMLColor = htmlOf(selected);
            // Setting DialogResult closes the modal form; Cancel closes through its own
            // DialogResult and leaves both properties untouched.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the ToolTip created in the constructor.
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
