/*
 * Xunit tests for the custom WinForms controls RoZoom, RoTrackbar, RoSwitch and RoColourPicker,
 * each set up with the property values the forms' designers give them. Small subclasses call the
 * protected mouse and click handlers directly, so the controls need no visible window to react as
 * they would to a user. Each test subscribes to an event, drives the control, and checks the
 * recorded values, the clamped property values or pixels of the rendered control. The colour
 * picker tests instead show the real modal dialog and run the user's actions from its Shown event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;
using ValteLor;
using velmelix.testForms;
using Xunit;

namespace velmelix.Tests
{
    public class ControlsTests
    {
        // Reach the protected mouse handlers, as a user's mouse would.
        class UserZoom : RoZoom
        {
            /// <summary>
            /// Sends a down and an up at x 10 and the given height, so which part of the control is
            /// hit depends only on p_y.
            /// </summary>
            public void Press(MouseButtons p_button, int p_y)
            {
                OnMouseDown(new MouseEventArgs(p_button, 1, 10, p_y, 0));
                OnMouseUp(new MouseEventArgs(p_button, 1, 10, p_y, 0));
            }
        }

        class UserTrackbar : RoTrackbar
        {
            /// <summary>
            /// A delta of 120 is one wheel notch; the trackbar test expects one notch to move the
            /// value by MouseWheelStep.
            /// </summary>
            public void Wheel(int p_delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, p_delta)); }
            public void Press(int p_x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p_x, 5, 0)); }
        }

        class UserSwitch : RoSwitch
        {
            public void UserClick() { OnClick(EventArgs.Empty); }
        }

        // As MainForm's designer sets up zoomControl1: 23x72, zoom 5..21, + / value / - in thirds.
        static UserZoom MainFormZoom()
        {
            // ZoomValue starts at 14 so the first step up in the test gives 15.
            UserZoom z = new UserZoom { BigZoomStep = 2D, MaxValue = 21, MinValue = 5, Size = new Size(23, 72), Titlebar = false, WidthHeightRatio = 0.33, ZoomValue = 14D };
            return z;
        }

        [Fact]
        public void ZoomRaisesZoomChangedWithTheNewValueWhenTheUserSteps()
        {
            UserZoom z = MainFormZoom();
            List<double> seen = new List<double>();
            z.ZoomChanged += (s, e) => seen.Add(z.ZoomValue);
            // With a height of 72 in thirds, y 5 lies in the top part (+), y 65 in the bottom part
            // (-) and y 36 in the middle: 14 + 1 = 15, then 15 - BigZoomStep 2 = 13.
            z.Press(MouseButtons.Left, 5);      // +
            z.Press(MouseButtons.Right, 65);    // - by BigZoomStep
            z.Press(MouseButtons.Left, 36);     // the value: a drag handle, no zoom
            // The handler reads ZoomValue itself, so the recorded 15 and 13 show the value is
            // already updated when ZoomChanged is raised.
            Assert.Equal(new[] { 15D, 13D }, seen);
            // Setting the value by code raises no event (next test), so the count stays at 2
            // before the press at the maximum.
            z.ZoomValue = 21;
            z.Press(MouseButtons.Left, 5);      // already at MaxValue
            Assert.Equal(2, seen.Count);
        }

        [Fact]
        public void ZoomSetByCodeIsKeptInRangeAndRaisesNothing()
        {
            // MainForm sets ZoomValue whenever the map zooms; an echo would drive the map back.
            UserZoom z = MainFormZoom();
            bool raised = false;
            z.ZoomChanged += (s, e) => raised = true;
            // 23 is clamped down to MaxValue 21 and 4 up to MinValue 5.
            z.ZoomValue = 23;
            Assert.Equal(21, z.ZoomValue);
            z.ZoomValue = 4;
            Assert.Equal(5, z.ZoomValue);
            Assert.False(raised);
            // Changing the value leaves the width as the designer set it.
            Assert.Equal(23, z.Width);
        }

        [Fact]
        public void SwitchClickTogglesCheckedBeforeClickHandlersAndMovesTheLamp()
        {
            UserSwitch sw = new UserSwitch { BackColor = Color.Gainsboro, Checked = false, KeyholeColor = Color.White, KeyholeGap = 1, LampColorOffCenter = Color.DimGray,
                LampColorOffOutside = Color.DimGray, LampColorOnCenter = Color.LawnGreen, LampColorOnOutside = Color.LawnGreen, Size = new Size(112, 18), SlideRatio = 0.7D, Text = "Label on stem" };
            List<bool> seen = new List<bool>();
            // The handler records Checked, so a first entry of true shows the toggle happened
            // before Click handlers ran.
            sw.Click += (s, e) => seen.Add(sw.Checked);
            sw.UserClick();
            Assert.Equal(new[] { true }, seen);
            using (Bitmap on = new Bitmap(112, 18))
            {
                sw.DrawToBitmap(on, new Rectangle(0, 0, 112, 18));
                // With the switch on, the pixel at x 18, mid-height, must have the on-lamp colour
                // and the one at x 6 the keyhole colour.
                Assert.Equal(Color.LawnGreen.ToArgb(), on.GetPixel(18, 9).ToArgb());
                Assert.Equal(Color.White.ToArgb(), on.GetPixel(6, 9).ToArgb());
            }
            sw.UserClick();
            Assert.Equal(new[] { true, false }, seen);
        }

        [Fact]
        public void TrackbarValueStaysInRangeAndReportsThroughText()
        {
            // editMapObject's fill transparency: 0..200, wheel step 15, handlers on TextChanged.
            UserTrackbar t = new UserTrackbar { MaxValue = 200, MinValue = 0, MouseWheelStep = 15, Size = new Size(74, 26), Text = "0", Value = 0, WriteValueText = false };
            List<string> texts = new List<string>();
            t.TextChanged += (s, e) => texts.Add(t.Text);
            // 255 is clamped to 200, and TextChanged still reports "200" even though
            // WriteValueText is false.
            t.Value = 255;
            Assert.Equal(200, t.Value);
            // One notch down: 200 - 15 = 185. Two notches up: 185 + 15 = 200, then 215 clamped to
            // 200, which adds only one "200" to the texts.
            t.Wheel(-120);
            Assert.Equal(185, t.Value);
            t.Wheel(120);
            t.Wheel(120);
            Assert.Equal(200, t.Value);
            // A press at the left edge sets the value to MinValue 0.
            t.Press(0);
            Assert.Equal(0, t.Value);
            Assert.Equal(new[] { "200", "185", "200", "0" }, texts);
        }

        static RoColourPicker Pick(Color p_initial, Action<RoColourPicker> p_user)
        {
            RoColourPicker picker = new RoColourPicker(p_initial, true, false);
            // The user's actions run once the modal dialog is shown; the test relies on the OK or
            // Cancel click closing it so ShowDialog returns.
            picker.Shown += (s, e) => p_user(picker);
            picker.ShowDialog();
            return picker;
        }

        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            // Searches nested controls too and takes the first match; a name that is not found
            // throws on the index.
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        [Fact]
        public void ColourPickerReturnsTheChosenColourOnOk()
        {
            RoColourPicker typed = Pick(Color.Red, p =>
            {
                Find<TextBox>(p, "txbHtml").Text = "#123456";
                Find<Button>(p, "btnOk").PerformClick();
            });
            // Compared through ToArgb because Color equality also compares whether a colour is
            // named, and only the channel values matter here.
            Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), typed.NewFinalColor.ToArgb());
            Assert.Equal("#123456", typed.NewHTMLColor);

            RoColourPicker clicked = Pick(Color.Red, p =>
            {
                Find<Button>(p, "swatch07").PerformClick();    // top row, last: white
                Find<Button>(p, "btnOk").PerformClick();
            });
            Assert.Equal(Color.White.ToArgb(), clicked.NewFinalColor.ToArgb());
            // The HTML text is written in lower-case hex.
            Assert.Equal("#ffffff", clicked.NewHTMLColor);
        }

        [Fact]
        public void ColourPickerCancelLeavesTheInitialColour()
        {
            // Preferences reads NewFinalColor however the picker was closed.
            Color initial = Color.FromArgb(10, 20, 30);
            RoColourPicker cancelled = Pick(initial, p =>
            {
                Find<Button>(p, "swatch07").PerformClick();
                Find<Button>(p, "btnCancel").PerformClick();
            });
            // Compared as whole Colors: the unnamed initial colour must come back unchanged, not
            // merely with the same channels. Its HTML form is 10, 20, 30 in hex: 0a, 14, 1e.
            Assert.Equal(initial, cancelled.NewFinalColor);
            Assert.Equal("#0a141e", cancelled.NewHTMLColor);
        }
    }
}
