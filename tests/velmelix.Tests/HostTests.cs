using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    /// <summary>
    /// The jobs that need a host, through the program's own callers, against the stand-ins: the web services
    /// (stubs/WebServices), the opener (stubs/opener), the user32 calls (stubs/user32) and the PDF printer.
    /// </summary>
    public class HostTests
    {
        static void WaitFor(Func<bool> p_done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!p_done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void ServiceUrlPointsAtTheStandInOnlyWhenTheVariableIsSet()
        {
            string url = "http://dev.virtualearth.net/REST/v1/Locations/52.1,5.1?o=xml&key=K";
            string saved = Environment.GetEnvironmentVariable("VELMELIX_SERVICES");
            try
            {
                Environment.SetEnvironmentVariable("VELMELIX_SERVICES", null);
                Assert.Equal(url, InternetConnection.ServiceUrl(url));
                Environment.SetEnvironmentVariable("VELMELIX_SERVICES", "http://127.0.0.1:8079/");
                Assert.Equal("http://127.0.0.1:8079/dev.virtualearth.net/REST/v1/Locations/52.1,5.1?o=xml&key=K", InternetConnection.ServiceUrl(url));
            }
            finally { Environment.SetEnvironmentVariable("VELMELIX_SERVICES", saved); }
        }

        [Fact]
        public void EnterInTheSearchBoxMovesTheMapToThePlaceFoundByName()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                ComboBox search = (ComboBox)TestWindow.Field(form, "cmbSearch");
                search.Text = "Maastricht";
                TestWindow.Call(form, "CmbSearchKeyPress", search, new KeyPressEventArgs((char)13));
                Assert.Equal(50.8514, form.MainMapControl.Position.Lat, 4);
                Assert.Equal(5.6910, form.MainMapControl.Position.Lng, 4);
                Assert.Equal("Maastricht", MainForm.LocationSearchResult);

                // A name the geocoder does not know leaves the map where it is.
                search.Text = "Atlantis";
                TestWindow.Call(form, "CmbSearchKeyPress", search, new KeyPressEventArgs((char)13));
                Assert.Equal(50.8514, form.MainMapControl.Position.Lat, 4);
                Assert.Equal("", MainForm.LocationSearchResult);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void AddressLocalTimeAndBookmarkNameAtAPointComeFromTheServices()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                Label info = (Label)TestWindow.Field(form, "lblInfo");
                form.clickPosition = new PointLatLng(52.37, 4.90);
                info.Text = "";
                // The address is looked up by a BackgroundWorker, whose result comes back through the window's message loop.
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                TestWindow.Call(form, "AddressToolStripMenuItemClick", null, EventArgs.Empty);
                SynchronizationContext.SetSynchronizationContext(context);
                WaitFor(() => info.Text != "");
                Assert.Equal("1012 Amsterdam\n Netherlands", info.Text);

                // Time zones by longitude: 139.65 E is UTC+9.
                form.clickPosition = new PointLatLng(35.6762, 139.6503);
                string before = DateTime.UtcNow.AddHours(9).ToString("HH:mm");
                TestWindow.Call(form, "ShowLocalTime_Click", null, EventArgs.Empty);
                Assert.Contains(info.Text, new[] { before, DateTime.UtcNow.AddHours(9).ToString("HH:mm") }.Select(t => "Local time: " + t + " (UTC +9:00)"));

                // The proposed bookmark name is the town (Bing's Locality); none far from any town.
                Assert.Equal("Tokyo", geocode.getAddressFromLatLonBing(form.clickPosition));
                Assert.Equal("", geocode.getAddressFromLatLonBing(new PointLatLng(0, -30)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ColouredMarkerButtonSetsItsCursorOnMouseDown()
        {
            MainForm form = TestWindow.Open();
            try
            {
                Cursor.Current = Cursors.Default;
                Button yellow = (Button)TestWindow.Field(form, "btnGeel");
                TestWindow.Call(form, "BtnGeelMouseDown", yellow, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.NotEqual(Cursors.Default, Cursor.Current);
                Assert.NotEqual(IntPtr.Zero, Cursor.Current.Handle);
            }
            finally { Cursor.Current = Cursors.Default; form.Close(); }
        }

        [Fact]
        public void PrintPreviewOfTheMapShowsAPageAndItsPrintButtonPrintsIt()
        {
            // The printer's newest finished job (lpstat lists the newest first).
            Func<string> printed = () =>
            {
                using (System.Diagnostics.Process lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W completed -o") { UseShellExecute = false, RedirectStandardOutput = true }))
                    return lpstat.StandardOutput.ReadToEnd().Split('\n')[0];
            };
            string before = printed();
            MainForm form = TestWindow.Open();
            int pages = -1;
            try
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            PrintPreviewDialog preview = f as PrintPreviewDialog;
                            if (preview == null || !preview.Visible) continue;
                            PreviewPageInfo[] infos = (PreviewPageInfo[])typeof(PrintPreviewControl)
                                .GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview.PrintPreviewControl);
                            if (infos == null) return;
                            pages = infos.Length;
                            // The toolbar's Print button, as a click raises it.
                            ToolBar bar = preview.Controls.OfType<ToolBar>().Single();
                            TestWindow.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == "Print")));
                            preview.Close();
                            return;
                        }
                    };
                    timer.Start();
                    TestWindow.Call(form, "PrintPreviewToolStripMenuItemClick", null, EventArgs.Empty);
                }
                Assert.Equal(1, pages);
                WaitFor(() => printed() != before);
                Assert.StartsWith("PDF-", printed());
                Assert.NotEqual(before, printed());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void AWebPageAndTheHelpPdfReachTheOpener()
        {
            string log = Path.Combine(Path.GetTempPath(), "velmelix-opened-" + Path.GetRandomFileName());
            string saved = Environment.GetEnvironmentVariable("VELMELIX_OPENED");
            Environment.SetEnvironmentVariable("VELMELIX_OPENED", log);
            MainForm form = TestWindow.Open();
            try
            {
                using (Preferences preferences = new Preferences("tabPageRouting"))
                {
                    TestWindow.Call(preferences, "btnGetLicenseKey_Click", null, EventArgs.Empty);
                }
                WaitFor(() => File.Exists(log));
                TestWindow.Call(form, "QuickStartToolStripMenuItemClick", null, EventArgs.Empty);
                WaitFor(() => File.ReadAllLines(log).Length == 2);
                Assert.Equal(new[] { "https://developer.mapquest.com/account/user/login", new Uri(Program.StartupFolder + "\\help1.pdf").AbsoluteUri + "#nameddest=mapquest" },
                    File.ReadAllLines(log));
            }
            finally { Environment.SetEnvironmentVariable("VELMELIX_OPENED", saved); form.Close(); }
        }
    }
}
