/*
 * Checks start-up. One test runs the built assembly under mono with HOME in a new temp folder and
 * expects exit code 0 with no "Exception" on standard error. The other opens MainForm in process,
 * moves the map, switches provider through the second quick-map label and exits through the menu.
 * It then checks that a second MainForm comes back with the same position, zoom and provider.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a wrong name fails here with a
        /// NullReferenceException.
        /// </summary>
        static object Field(MainForm f, string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        [Fact]
        public void PlainStartClosesQuietlyAtTheLicenceCheck()
        {
            // The program as the start command runs it, with its per-user folders in a temp home.
            string home = Path.Combine(Path.GetTempPath(), "velmelix-home-" + Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            // The code base URI is turned into a file path and quoted, so a path with spaces stays
            // one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new System.Uri(typeof(Program).Assembly.CodeBase).LocalPath + "\"")
            {
                // Redirecting standard error requires UseShellExecute to be false.
                UseShellExecute = false,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["HOME"] = home;
            // Without it, an inherited XDG_CONFIG_HOME could send config folders outside the temp
            // HOME.
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            using (Process p = Process.Start(start))
            {
                // Standard error is read to the end before waiting, so a full pipe cannot block
                // the child.
                string errors = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                Assert.True(p.ExitCode == 0, errors);
                Assert.DoesNotContain("Exception", errors);
            }
        }

        [Fact]
        public void MapPositionZoomAndProviderSavedOnExitComeBackAtNextStart()
        {
            // Both windows must share one folder so the second reads what the first saved; Open
            // would make a new folder.
            TestWindow.UseTempFolder();
            Program.versionInfo = 3;
            MainForm first = new MainForm(new string[0]);
            first.Show();
            Application.DoEvents();
            first.MainMapControl.Position = new PointLatLng(48.8566, 2.3522);
            first.MainMapControl.Zoom = 9;
            typeof(MainForm).GetMethod("LblQuickmap2_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(first, new object[] { null, null });
            int provider = MainForm.MapProviderIndex;
            ((ToolStripMenuItem)Field(first, "exitToolStripMenuItem")).PerformClick();
            Application.DoEvents();
            Assert.True(first.IsDisposed);

            // Cleared so the check below passes only if the second window reloads the saved index.
            MainForm.MapProviderIndex = 0;
            MainForm second = new MainForm(new string[0]);
            second.Show();
            Application.DoEvents();
            Assert.Equal(48.8566, second.MainMapControl.Position.Lat, 4);
            Assert.Equal(2.3522, second.MainMapControl.Position.Lng, 4);
            Assert.Equal(9, second.MainMapControl.Zoom);
            Assert.Equal(provider, MainForm.MapProviderIndex);
            Assert.Equal(MainForm.jmMapProviderList.Find(p => p.Index == provider).MapProvider.Name, second.MainMapControl.MapProvider.Name);
            second.Close();
        }
    }
}
