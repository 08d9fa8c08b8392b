/*
 * A borderless, topmost gold popup that shows a text for a given number of milliseconds and then
 * closes itself. The static Show overloads build one, run it with ShowDialog so the caller blocks
 * until it closes, then dispose it. On Shown the form sizes itself to the measured text, moves to
 * the stored position and starts its timer, whose first tick closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteLor {
    public partial class Toast : Form {

        private Size txtSize;
        string txt = "";
        int posX;
        int posY;
        int time = 1000;
        private Point showLocation = new Point();

        // Constructors
        public Toast(string p_text, int p_timeout) {
            InitializeComponent();
            txt = p_text;
            time = p_timeout;
            // Without an explicit position the toast appears at screen point (500, 400); the
            // designer sets StartPosition to Manual, so Left and Top are honoured.
            this.posX = 500;
            this.posY = 400;
        }
        public Toast(string p_text, int p_timeout, int p_X, int p_Y) {
            InitializeComponent();
            txt = p_text;
            time = p_timeout;
            this.posX = p_X;
            this.posY = p_Y;
            this.showLocation = new Point(p_X, p_Y);
        }
        public Toast(string p_text, int p_timeout, Point p_point) {
            InitializeComponent();
            txt = p_text;
            time = p_timeout;
            this.posX = p_point.X;
            this.posY = p_point.Y;
            this.showLocation = p_point;
        }

        // Methods
        public static void Show(string p_txt, int p_time) {
            Toast t = new Toast(p_txt, p_time);
            t.ShowDialog();
            t.Dispose();
        }
        public static void Show(string p_txt, int p_time, int p_left, int p_top) {
            Toast t = new Toast(p_txt, p_time, p_left, p_top);
            t.ShowDialog();
            t.TopMost = true;
            t.Dispose();
        }
        public static void Show(string p_txt, int p_time, Point p_point) {
            Toast t = new Toast(p_txt, p_time, p_point);
            t.ShowDialog();
            t.TopMost = true;
            t.Dispose();
        }
        public static void CloseToast() {
            // Looks up the form by the Name "Toast" set in the designer; if several are open only
            // the first match is closed, and nothing happens when none is open.
            Form openToast = Application.OpenForms["Toast"];
            if (openToast != null) {
                openToast.Close();
            }
        }

        // Events
        private void tmrShowPeriod_Tick(object sender, EventArgs e) {
            this.Close();
        }
        private void Toast_Shown(object sender, EventArgs e) {
            txt = txt.Replace("\n", Environment.NewLine);
            txtSize = TextRenderer.MeasureText(txt, lblText.Font);
            // Adds 20 pixels each way around the measured text: text measuring 30×16 gives 50×36,
            // which the designer's 60×30 MinimumSize then widens to 60×36.
            txtSize.Width = txtSize.Width + 20;
            txtSize.Height = txtSize.Height + 20;
            this.Size = txtSize;
            this.Left = posX;
            this.Top = posY;
            lblText.Text = txt;
            this.Refresh();
            // The timeout in milliseconds becomes the timer interval here, and the tick handler
            // closes the form on the first tick.
            tmrShowPeriod.Interval = time;
            tmrShowPeriod.Start();
        }
    }   // End Class Toast
}
