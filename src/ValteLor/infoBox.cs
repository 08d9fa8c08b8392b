/*
 * Every Display overload leads into show, which builds a modal form on the fly: a wrapped message
 * above a right-aligned row of buttons, each tied to a DialogResult. Overloads that take only
 * button text map it through resultOf, and the others pass their results explicitly. An optional
 * timeout closes the box on its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteLor {
    /// <summary>
    /// The program's message box. Buttons given by text alone return the DialogResult of that
    /// name ("Yes", "No", "Ok", "Cancel"); p_defaultButton counts from 1.
    /// </summary>
    public static class infoBox {

        public static DialogResult Display(string p_text) {
            return show(p_text, velmelix.Program.ProductName, new string[] { "OK" }, new DialogResult[] { DialogResult.OK }, 1, 0);
        }

        public static DialogResult Display(string p_text, string p_title) {
            return show(p_text, p_title, new string[] { "OK" }, new DialogResult[] { DialogResult.OK }, 1, 0);
        }

        /// <summary>
        /// p_timeout is in milliseconds; 0 or less means no timeout.
        /// </summary>
        public static DialogResult Display(string p_text, string p_title, int p_timeout) {
            return show(p_text, p_title, new string[] { "OK" }, new DialogResult[] { DialogResult.OK }, 1, p_timeout);
        }

        public static DialogResult Display(string p_text, string p_title, string p_button1, string p_button2) {
            return Display(p_text, p_title, p_button1, p_button2, 1);
        }

        /// <summary>
        /// Both results come from the button text, so each text must be a DialogResult name.
        /// </summary>
        public static DialogResult Display(string p_text, string p_title, string p_button1, string p_button2, int p_defaultButton) {
            return show(p_text, p_title, new string[] { p_button1, p_button2 },
                new DialogResult[] { resultOf(p_button1), resultOf(p_button2) }, p_defaultButton, 0);
        }

        public static DialogResult Display(string p_text, string p_title, string p_button1, string p_button2, string p_button3, int p_defaultButton) {
            return show(p_text, p_title, new string[] { p_button1, p_button2, p_button3 },
                new DialogResult[] { resultOf(p_button1), resultOf(p_button2), resultOf(p_button3) }, p_defaultButton, 0);
        }

        public static DialogResult Display(string p_text, string p_title, string p_button1, DialogResult p_result1, string p_button2, DialogResult p_result2) {
            return Display(p_text, p_title, p_button1, p_result1, p_button2, p_result2, 1);
        }

        public static DialogResult Display(string p_text, string p_title, string p_button1, DialogResult p_result1, string p_button2, DialogResult p_result2, int p_defaultButton) {
            return show(p_text, p_title, new string[] { p_button1, p_button2 },
                new DialogResult[] { p_result1, p_result2 }, p_defaultButton, 0);
        }

        public static DialogResult Display(string p_text, string p_title, string p_button1, DialogResult p_result1, string p_button2, DialogResult p_result2,
            string p_button3, DialogResult p_result3, int p_defaultButton) {
            return show(p_text, p_title, new string[] { p_button1, p_button2, p_button3 },
                new DialogResult[] { p_result1, p_result2, p_result3 }, p_defaultButton, 0);
        }

        private static DialogResult resultOf(string p_buttonText) {
            // The parse ignores case, so "Ok" and "ok" give OK. Text that names no DialogResult,
            // such as "Save", makes Enum.Parse throw, so such buttons need the overloads with
            // explicit results.
            return (DialogResult)Enum.Parse(typeof(DialogResult), p_buttonText, true);
        }

        private static DialogResult show(string p_text, string p_title, string[] p_buttons, DialogResult[] p_results, int p_defaultButton, int p_timeout) {
            using (Form box = new Form())
            using (Timer timer = new Timer()) {
                box.Text = p_title;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.MinimizeBox = false;
                box.MaximizeBox = false;
                box.ShowInTaskbar = false;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.TopMost = true;
                box.AutoSize = true;
                box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                box.Font = SystemFonts.MessageBoxFont;

                Label message = new Label();
                message.AutoSize = true;
                // A height of 0 leaves height unlimited, so long text wraps at 500 pixels and
                // grows downward.
                message.MaximumSize = new Size(500, 0);
                message.Margin = new Padding(16);
                message.Text = p_text;

                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Dock = DockStyle.Fill;
                buttons.AutoSize = true;
                // Buttons are added last to first into a right-to-left flow, so they read left to
                // right in the given order and sit against the right edge.
                for (int i = p_buttons.Length - 1; i >= 0; i--) {
                    Button b = new Button();
                    b.Text = p_buttons[i];
                    b.DialogResult = p_results[i];
                    b.AutoSize = true;
                    b.MinimumSize = new Size(75, 0);
                    buttons.Controls.Add(b);
                    // p_defaultButton counts from 1, and a value out of range leaves no default
                    // button. Focus is given in Shown, once the form is visible, so this button
                    // starts focused and Enter presses it.
                    if (i == p_defaultButton - 1) {
                        box.AcceptButton = b;
                        box.Shown += (sender, e) => b.Focus();
                    }
                    // The loop runs backwards, so if several buttons return Cancel the first one
                    // in the list ends up as CancelButton; with none, Esc does nothing.
                    if (p_results[i] == DialogResult.Cancel) box.CancelButton = b;
                }

                TableLayoutPanel layout = new TableLayoutPanel();
                layout.AutoSize = true;
                layout.ColumnCount = 1;
                layout.Controls.Add(message, 0, 0);
                layout.Controls.Add(buttons, 0, 1);
                box.Controls.Add(layout);

                if (p_timeout > 0) {
                    timer.Interval = p_timeout;
                    // The timer stops itself before closing, so Tick closes the box only once.
                    timer.Tick += (sender, e) => { timer.Stop(); box.Close(); };
                    // Starting on Shown makes the timeout count from when the box appears.
                    box.Shown += (sender, e) => timer.Start();
                }
                // Returns the clicked button's result, or Cancel when the box is closed from the
                // title bar or by the timer.
                return box.ShowDialog();
            }
        }
    }
}
