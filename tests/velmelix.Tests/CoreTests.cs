/*
 * Tests the program's shared helpers: number strings that ignore the current culture, HTML colour
 * strings and their fallback, the fenteno.inifile reader and writer, and the modal infoBox. The
 * culture test puts the thread culture back in finally. The INI test works on a temp file of its
 * own and deletes it afterwards. The dialog test clicks through pressDefault, whose timer can only
 * fire because Display pumps messages while its form is open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class CoreTests
    {
        [Fact]
        public void WebStringsUseADotUnderACommaCulture()
        {
            // Kept so the finally block can put it back; later tests on this thread would
            // otherwise run under nl-NL.
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // nl-NL uses a comma as decimal separator, so a helper that parsed or formatted with
            // the current culture would fail these checks.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("nl-NL");
            try
            {
                // readSettings' default map position and saveSettings' writing of it
                Assert.Equal(46.2027651890092, general.MakeDoubleFromWebString("46.2027651890092"));
                Assert.Equal("-6.145992", general.MakeWebStringFromDouble(-6.145992));
                Assert.Equal(52.37021, general.MakeDoubleFromWebString(general.MakeWebStringFromDouble(52.37021)));
                // KML coordinates: longitude first
                Assert.Equal("4.89,52.37", general.PuntLonLatString(new PointLatLng(52.37, 4.89)));
                // Text that is not a number throws instead of giving a default, so callers must
                // handle FormatException themselves.
                Assert.Throws<FormatException>(() => general.MakeDoubleFromWebString("not available"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void ColourStringsRoundTripWithAndWithoutAlpha()
        {
            Color marker = Color.FromArgb(0, 128, 192);
            // Without alpha the form is #RRGGBB: 0, 128, 192 give 00, 80, C0.
            Assert.Equal("#0080C0", general.makeHtmlFromColor(marker, false));
            // ToArgb compares only the four channels; Color equality would also compare name and
            // known-colour state.
            Assert.Equal(marker.ToArgb(), general.makeColorFromHTML(general.makeHtmlFromColor(marker, false), Color.Red).ToArgb());
            // map-object fill colours keep their alpha first (#AARRGGBB)
            Color fill = Color.FromArgb(32, 10, 20, 30);
            // With alpha the form is #AARRGGBB: 32, 10, 20, 30 give 20, 0A, 14, 1E.
            Assert.Equal("#200A141E", general.makeHtmlFromColor(fill, true));
            Assert.Equal(fill.ToArgb(), general.makeColorFromHTML("#200A141E", Color.Red).ToArgb());
            // The leading pair 0x10 comes back as alpha 16, so an eight-digit string is read alpha
            // first, not red first.
            Assert.Equal(16, general.makeColorFromHTML("#10000000", Color.Blue).A);
        }

        [Fact]
        public void UnreadableColourGivesTheFallback()
        {
            // An empty string, non-hex digits and a five-digit string each give the fallback
            // instead of throwing.
            Assert.Equal(Color.SeaGreen, general.makeColorFromHTML("", Color.SeaGreen));
            Assert.Equal(Color.SeaGreen, general.makeColorFromHTML("#00GG00", Color.SeaGreen));
            Assert.Equal(Color.SeaGreen, general.makeColorFromHTML("#12345", Color.SeaGreen));
        }

        [Fact]
        public void IniFileGivesDefaultsAndKeepsFlushedValues()
        {
            // The GUID keeps the file apart from other runs and tests.
            string file = Path.Combine(Path.GetTempPath(), "velmelix_core_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                fenteno.inifile w = new fenteno.inifile(file);
                Assert.Equal("13", w.ReadValue("map", "zoom", "13"));
                w.WriteValue("misc", "latestUpdate", "5012");
                w.WriteValue("window", "windowLeft", "-20");
                w.WriteValue("map", "searchText1", "a=b");
                // An empty value is stored as such; the read-back expects "" rather than the
                // default "x".
                w.WriteValue("markers", "markA_Lat", "");
                w.WriteValue("misc", "GPXfolder", @"C:\Users\x\tracks");
                // Same key name with different case in another section; both values must come back
                // separately.
                w.WriteValue("streetview", "WindowLeft", "100");
                // A second write of the same key replaces the first; 5013 is expected back.
                w.WriteValue("misc", "latestUpdate", "5013");
                w.Flush();
                w.Close();

                // A fresh instance proves that Flush and Close put the values in the file.
                fenteno.inifile r = new fenteno.inifile(file);
                Assert.Equal("5013", r.ReadValue("misc", "latestUpdate", "000"));
                Assert.Equal("-20", r.ReadValue("window", "windowLeft", "5"));
                Assert.Equal("100", r.ReadValue("streetview", "WindowLeft", "5"));
                Assert.Equal("a=b", r.ReadValue("map", "searchText1", ""));
                Assert.Equal("", r.ReadValue("markers", "markA_Lat", "x"));
                Assert.Equal(@"C:\Users\x\tracks", r.ReadValue("misc", "GPXfolder", ""));
                Assert.Equal("True", r.ReadValue("misc", "showTips", "True"));
                r.Close();
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void InfoBoxReturnsTheResultNamedByTheDefaultButtonAndTimesOut()
        {
            // Each call blocks until its dialog closes; the assertions fix which DialogResult each
            // overload gives for its accept button.
            Assert.Equal(DialogResult.Cancel, pressDefault(() => infoBox.Display("Save?", "Unsaved data", "Yes", "No", "Cancel", 3)));
            Assert.Equal(DialogResult.OK, pressDefault(() => infoBox.Display("Clear?", "Clear map", "Ok", "Cancel")));
            Assert.Equal(DialogResult.No, pressDefault(() => infoBox.Display("Delete?", "", "Yes", DialogResult.Yes, "No", DialogResult.No, 2)));
            // The overload with a number closes by itself: with 300 the call must last at least
            // 250 ms, and the 10 s bound catches a dialog that never closes.
            Stopwatch sw = Stopwatch.StartNew();
            infoBox.Display("Elevation info not available", "", 300);
            Assert.InRange(sw.ElapsedMilliseconds, 250, 10000);
        }

        /// <summary>
        /// Starts a 300 ms timer and then calls p_show. The tick stops the timer first, so it
        /// clicks only once, and takes the last open form as the dialog. The finally disposes the
        /// timer whether p_show returns or throws.
        /// </summary>
        static DialogResult pressDefault(Func<DialogResult> p_show)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) => { t.Stop(); Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton.PerformClick(); };
            t.Start();
            try { return p_show(); } finally { t.Dispose(); }
        }
    }
}
