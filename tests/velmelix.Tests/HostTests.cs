/*
 * Runs xUnit tests that call the main window's handlers by name through TestWindow and check what
 * reaches the web services, the opener and the printer. Two environment variables redirect this
 * traffic: VELMELIX_SERVICES for service URLs and VELMELIX_OPENED for the log of opened targets.
 * Each test saves the variable's old value and restores it in finally, so later tests see the
 * environment unchanged. Results that arrive later are awaited with WaitFor, which pumps the
 * Windows Forms message loop. Every test that opens a MainForm closes it in finally, and the
 * static josmInstallFolder is reset the same way.
 */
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
        /// <summary>
        /// Polls p_done every 20 ms and runs Application.DoEvents between checks, so work posted
        /// back to the UI thread can finish. It gives up after 20 seconds without failing, and the
        /// caller's next assertion then reports the problem. Because p_done is checked first, a
        /// condition that already holds returns at once.
        /// </summary>
        static void WaitFor(Func<bool> p_done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!p_done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void ServiceUrlPointsAtTheStandInOnlyWhenTheVariableIsSet()
        {
            // Worked case: with the variable unset the URL comes back unchanged; with it set, the
            // scheme is dropped and the host, path and query are appended to the variable's value.
            string url = "http://dev.virtualearth.net/REST/v1/Locations/52.1,5.1?o=xml&key=K";
            string saved = Environment.GetEnvironmentVariable("VELMELIX_SERVICES");
            try
            {
                // Setting the variable to null removes it for this process, which is the "not set"
                // case.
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
            // The services are started before the window opens, so the window's first requests
            // already have something to answer them.
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                ComboBox search = (ComboBox)TestWindow.Field(form, "cmbSearch");
                search.Text = "Maastricht";
                // (char)13 is the carriage return that Enter produces; the handler is invoked
                // directly with it rather than through a real key event.
                TestWindow.Call(form, "CmbSearchKeyPress", search, new KeyPressEventArgs((char)13));
                Assert.Equal(50.8514, form.MainMapControl.Position.Lat, 4);
                Assert.Equal(5.6910, form.MainMapControl.Position.Lng, 4);
                Assert.Equal("Maastricht", MainForm.LocationSearchResult);

                // A name the geocoder does not know leaves the map where it is.
                search.Text = "Atlantis";
                TestWindow.Call(form, "CmbSearchKeyPress", search, new KeyPressEventArgs((char)13));
                Assert.Equal(50.8514, form.MainMapControl.Position.Lat, 4);
                // LocationSearchResult is static and is set back to empty on a miss, not left at
                // the previous hit.
                Assert.Equal("", MainForm.LocationSearchResult);

                // Under a comma culture the service's dot decimals give the same place.
                System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // In nl-NL the comma is the decimal separator, so a parse that used the current
                // culture would misread the dot decimals in the reply.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nl-NL");
                try
                {
                    // The map is moved away first, so the next asserts prove that the search moved
                    // it back rather than that it never moved.
                    form.MainMapControl.Position = new PointLatLng(52, 5);
                    search.Text = "Maastricht";
                    TestWindow.Call(form, "CmbSearchKeyPress", search, new KeyPressEventArgs((char)13));
                    Assert.Equal(50.8514, form.MainMapControl.Position.Lat, 4);
                    Assert.Equal(5.6910, form.MainMapControl.Position.Lng, 4);
                }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void StreetPicsWheelKeepsTheFieldOfViewInRangeAndAsksAtMost640Pixels()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                // Camera is static; the street view reads its location from there when it opens.
                Camera.Location = new PointLatLng(52.3731, 4.8926);
                TestWindow.Call(form, "OpenStreetView", false);
                streetview view = MainForm.lastUsedStreetView;
                // The view is made larger than 640 pixels on both sides so that the request size
                // has to be capped.
                view.Size = new System.Drawing.Size(1000, 800);
                Application.DoEvents();
                // Each MouseEventArgs with delta +120 is one wheel notch. More notches are sent
                // than the range needs, so Camera.Zoom must stop at 15 going one way and at 120
                // going the other.
                for (int i = 0; i < 8; i++) TestWindow.Call(view, "Mousewheel", null, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Assert.Equal(15, Camera.Zoom);
                for (int i = 0; i < 9; i++) TestWindow.Call(view, "Mousewheel", null, new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                Assert.Equal(120, Camera.Zoom);
                // The request still asks for 640x640 although the view is 1000x800.
                Assert.StartsWith("?size=640x640&", (string)TestWindow.Field(view, "requestParameters"));
            }
            finally { MainForm.lastUsedStreetView.Close(); form.Close(); }
        }

        [Fact]
        public void AddressLocalTimeAndBookmarkNameAtAPointComeFromTheServices()
        {
            TestWindow.StartServices();
            MainForm form = TestWindow.Open();
            try
            {
                Label info = (Label)TestWindow.Field(form, "lblInfo");
                // clickPosition is the point that the map's context-menu handlers act on.
                form.clickPosition = new PointLatLng(52.37, 4.90);
                info.Text = "";
                // The address is looked up by a BackgroundWorker, whose result comes back through the window's message loop.
                SynchronizationContext context = SynchronizationContext.Current;
                // BackgroundWorker captures the current SynchronizationContext when it starts, so
                // its completion is posted to this thread and delivered by the DoEvents in
                // WaitFor. The old context is restored right after the start, because only the
                // start needs it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                TestWindow.Call(form, "AddressToolStripMenuItemClick", null, EventArgs.Empty);
                SynchronizationContext.SetSynchronizationContext(context);
                WaitFor(() => info.Text != "");
                Assert.Equal("1012 Amsterdam\n Netherlands", info.Text);

                // Time zones by longitude: 139.65 E is UTC+9.
                form.clickPosition = new PointLatLng(35.6762, 139.6503);
                // The time is taken before and after the call, so the test still passes if a
                // minute boundary falls in between.
                string before = DateTime.UtcNow.AddHours(9).ToString("HH:mm");
                TestWindow.Call(form, "ShowLocalTime_Click", null, EventArgs.Empty);
                // The label must equal one of the two possible strings, built with the same format
                // as the handler's output.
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
                // The cursor is reset first, so a different cursor afterwards can only come from
                // the handler.
                Cursor.Current = Cursors.Default;
                Button yellow = (Button)TestWindow.Field(form, "btnGeel");
                TestWindow.Call(form, "BtnGeelMouseDown", yellow, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.NotEqual(Cursors.Default, Cursor.Current);
                // A non-zero handle shows that an actual cursor object was created, not just a
                // placeholder value.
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
                // Reads all of lpstat's output and keeps only the first line; empty output gives
                // an empty string.
                using (System.Diagnostics.Process lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W completed -o") { UseShellExecute = false, RedirectStandardOutput = true }))
                    return lpstat.StandardOutput.ReadToEnd().Split('\n')[0];
            };
            // This snapshot of the newest finished job is what the wait and the asserts below
            // compare against.
            string before = printed();
            MainForm form = TestWindow.Open();
            int pages = -1;
            try
            {
                // The timer is started before the handler is called, so its ticks can find and
                // operate the preview while it is shown.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            PrintPreviewDialog preview = f as PrintPreviewDialog;
                            if (preview == null || !preview.Visible) continue;
                            // The non-public page_infos field stays null until the preview has
                            // rendered its pages. While it is null the tick returns and tries
                            // again on the next tick.
                            PreviewPageInfo[] infos = (PreviewPageInfo[])typeof(PrintPreviewControl)
                                .GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview.PrintPreviewControl);
                            if (infos == null) return;
                            pages = infos.Length;
                            // The toolbar's Print button, as a click raises it.
                            ToolBar bar = preview.Controls.OfType<ToolBar>().Single();
                            // Finds the toolbar button whose tooltip is "Print" and calls the
                            // protected OnButtonClick with it.
                            TestWindow.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == "Print")));
                            preview.Close();
                            return;
                        }
                    };
                    timer.Start();
                    TestWindow.Call(form, "PrintPreviewToolStripMenuItemClick", null, EventArgs.Empty);
                }
                // pages stays at -1 if no visible preview with rendered pages was ever found.
                Assert.Equal(1, pages);
                WaitFor(() => printed() != before);
                // An lpstat line starts with the job id, which begins with the printer's name, so
                // this checks the job went to the printer named PDF.
                Assert.StartsWith("PDF-", printed());
                Assert.NotEqual(before, printed());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void AWebPageAndTheHelpPdfReachTheOpener()
        {
            // A random file name keeps separate runs apart, and the file does not exist until the
            // opener writes its first line.
            string log = Path.Combine(Path.GetTempPath(), "velmelix-opened-" + Path.GetRandomFileName());
            string saved = Environment.GetEnvironmentVariable("VELMELIX_OPENED");
            Environment.SetEnvironmentVariable("VELMELIX_OPENED", log);
            MainForm form = TestWindow.Open();
            try
            {
                // The Preferences dialog is built with the tab to show and is disposed right after
                // its button handler runs.
                using (Preferences preferences = new Preferences("tabPageRouting"))
                {
                    TestWindow.Call(preferences, "btnGetLicenseKey_Click", null, EventArgs.Empty);
                }
                // The first line has been written once the file exists; the later waits count
                // lines instead.
                WaitFor(() => File.Exists(log));
                TestWindow.Call(form, "QuickStartToolStripMenuItemClick", null, EventArgs.Empty);
                WaitFor(() => File.ReadAllLines(log).Length == 2);
                // The Info button of the isoline window opens the PDF at its start.
                TestWindow.Call(form, "calculateIsolineFromMapCenterToolStripMenuItem_Click", null, EventArgs.Empty);
                Form iso = Application.OpenForms["ORSIsolineForm"];
                TestWindow.Call(iso, "btnInfo_MouseClick", null, null);
                iso.Close();
                WaitFor(() => File.ReadAllLines(log).Length == 3);
                // The lines must appear in call order: the license page, the help PDF as a file
                // URI with a named-destination fragment, then the help PDF as a plain path for the
                // isoline Info button.
                Assert.Equal(new[] { "https://developer.mapquest.com/account/user/login", new Uri(Program.StartupFolder + "\\help1.pdf").AbsoluteUri + "#nameddest=mapquest",
                    Path.Combine(Program.StartupFolder, "help1.pdf") }, File.ReadAllLines(log));
            }
            finally { Environment.SetEnvironmentVariable("VELMELIX_OPENED", saved); form.Close(); }
        }

        [Fact]
        public void TheSelectedAreaGoesToGoogleEarthKeepRightAndJosm()
        {
            string log = Path.Combine(Path.GetTempPath(), "velmelix-opened-" + Path.GetRandomFileName());
            string saved = Environment.GetEnvironmentVariable("VELMELIX_OPENED");
            Environment.SetEnvironmentVariable("VELMELIX_OPENED", log);
            MainForm form = TestWindow.Open();
            try
            {
                // A fixed position and zoom make the pixel rectangle of the drag map to a known
                // area.
                form.MainMapControl.Position = new PointLatLng(52.375, 4.89);
                form.MainMapControl.Zoom = 14;
                // a right-drag selects the area, the one the merge of two tracks reads too
                PointLatLng topLeft = form.MainMapControl.FromLocalToLatLng(100, 80);
                TestWindow.Drag(form.MainMapControl, MouseButtons.Right, new System.Drawing.Point(100, 80), new System.Drawing.Point(220, 160));
                RectLatLng area = form.MainMapControl.SelectedArea;
                // The static MainMapSelectedArea must match the control's selection, since other
                // features read the static copy.
                Assert.Equal(MainForm.MainMapSelectedArea, area);
                Assert.Equal(topLeft, area.LocationTopLeft);
                // A non-empty install folder lets the JOSM handler go on; the finally block resets
                // it to empty.
                MainForm.josmInstallFolder = "/opt/josm";
                foreach (string handler in new[] { "ShowMapAreaOrSelectionInGoogleEarthToolStripMenuItemClick", "openKeepRightToolStripMenuItem_Click", "editOpenStreetMapWithJOSMToolStripMenuItem_Click" })
                {
                    // Counting the lines before each handler lets the wait detect exactly one new
                    // line per handler.
                    int count = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
                    // An error box is closed, so that a failure shows as a missing line.
                    TestWindow.WithModal(Program.ProductName, f => f.Close(), () => TestWindow.Call(form, handler, null, EventArgs.Empty));
                    WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length > count);
                }
                string[] opened = File.ReadAllLines(log);
                Assert.Equal(3, opened.Length);
                Assert.Equal(Path.Combine(Program.VelmelixActiveDataFolder, "velmelix.kml"), opened[0]);
                // lat 52.3… and lon 4.8… fit the selection taken around 52.375, 4.89.
                Assert.Matches(@"^https://www\.keepright\.at/report_map\.php\?zoom=\d+&lat=52\.3\d*&lon=4\.8\d*&layers=B0T&show_ign=1&show_tmpign=1$", opened[1]);
                Assert.Equal(Path.Combine(Path.GetTempPath(), "velmelix_josm.bat"), opened[2]);
                // The KML is in the KML namespace and outlines the selection; the batch file downloads it in JOSM.
                System.Xml.Linq.XNamespace kml = "http://www.opengis.net/kml/2.2";
                System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(opened[0]);
                Assert.Equal(kml + "kml", doc.Root.Name);
                Assert.Equal("selection", doc.Root.Element(kml + "Document").Element(kml + "Placemark").Element(kml + "name").Value);
                // The outline starts at the top-left corner, formatted by PuntLonLatString and
                // followed by the space that separates coordinate tuples.
                Assert.Contains("<coordinates>" + ValteLor.general.PuntLonLatString(area.LocationTopLeft) + " ", File.ReadAllText(opened[0]));
                // The order is bottom, left, top, right, each rounded to 5 decimals with dot
                // decimals; for example, 52.3712345 becomes 52.37123.
                Assert.Contains("--download=" + string.Join(",", new[] { area.Bottom, area.Left, area.Top, area.Right }.Select(v => Math.Round(v, 5).ToString(System.Globalization.CultureInfo.InvariantCulture))), File.ReadAllText(opened[2]));
            }
            finally { MainForm.josmInstallFolder = ""; Environment.SetEnvironmentVariable("VELMELIX_OPENED", saved); form.Close(); }
        }
    }
}
