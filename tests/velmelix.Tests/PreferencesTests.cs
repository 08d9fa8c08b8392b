/*
 * Drives the Preferences dialog against MainForm's static settings. The constructor gives each
 * test its own temp folder with a new database and puts known values into the statics the dialog
 * shows. Each test then opens the dialog on a named tab and changes controls found by name. It
 * fires private handlers through TestWindow.Call or clicks buttons, answering any modal window by
 * its title through TestWindow.WithModal. Because the settings are static and shared, the values
 * reset in the constructor are what each test starts from.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Xunit;

namespace velmelix.Tests
{
    public class PreferencesTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, and xUnit builds a new instance for
        /// each test, so every test gets a folder of its own.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "velmelix-prefs-" + Guid.NewGuid().ToString("N"));

        public PreferencesTests()
        {
            Directory.CreateDirectory(folder);
            // Points Program's database file into this test's folder, then creates the database
            // with db_manage.
            Program.Velmelix_databaseFile = Path.Combine(folder, "velmelix.db");
            db_manage.dbCreate(db_manage.VelmelixDbFile);
            // The quick-map test expects the preset 0 to be shown as OpenStreetMap and OpenTopoMap
            // to be stored as 13, so the provider list is filled before any dialog is built.
            MainForm.CreateJmMapProviderList();
            // What readSettings leaves in the statics the dialog shows.
            MainForm.imagesFolder = MainForm.tracksFolder = MainForm.favouritesFolder = folder;
            MainForm.MapCenterMarkerStyle = MapCenterMarkerStyles.Cross;
            MainForm.MapCenterMarkerSize = 40;
            MainForm.MapCenterMarkerLineWidth = 1;
            MainForm.MapMagnifierZoom = 17;
            MainForm.LengthUnit = "metric";
            MainForm.ShowDegreesGrid = false;
            MainForm.quickmap1 = 0;
            MainForm.KeyMapQuestRouting = "";
            MainForm.useRoutingMapQuestPed = false;
        }

        /// <summary>
        /// Searches nested controls too and takes the first match; a missing name throws on the
        /// empty array, and a control of another type fails the cast.
        /// </summary>
        static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        [Fact]
        public void OkCopiesTheChangedSettingsIntoMainForm()
        {
            Preferences prefs = new Preferences("tabPageMap");
            prefs.Show();
            // Confirms the dialog loaded the constructor's values before anything is changed.
            Assert.Equal("Cross", Find<ComboBox>(prefs, "cmbMapCenterMarkerType").Text);
            Assert.Equal("17", Find<ComboBox>(prefs, "cmbMagnify").Text);
            Find<ComboBox>(prefs, "cmbMapCenterMarkerType").SelectedItem = "Circle";
            Find<ComboBox>(prefs, "cmbMagnify").SelectedItem = "19";
            Find<RadioButton>(prefs, "rbnUnitMi").Checked = true;
            Find<CheckBox>(prefs, "chkShowGrid").Checked = true;
            Find<TextBox>(prefs, "txbMapquestRoutingKey").Text = "abcdefghijklmnopqrstuvwxyz";

            // The handler is named for MouseClick, an event PerformClick does not raise, so it is
            // invoked by name with a null sender and null args.
            TestWindow.Call(prefs, "btnOk_MouseClick", null, null);

            Assert.True(prefs.IsDisposed);
            Assert.Equal(MapCenterMarkerStyles.Circle, MainForm.MapCenterMarkerStyle);
            Assert.Equal(19.0, MainForm.MapMagnifierZoom);
            Assert.Equal("imperial", MainForm.LengthUnit);
            Assert.True(MainForm.ShowDegreesGrid);
            Assert.Equal("abcdefghijklmnopqrstuvwxyz", MainForm.KeyMapQuestRouting);
            // The size was never touched in the dialog, so OK must leave it at the constructor's
            // 40.
            Assert.Equal(40, MainForm.MapCenterMarkerSize);
        }

        [Fact]
        public void FromTheMenuNoPageShowsUntilATabIsChosenAndCancelLeavesMainFormAsItWas()
        {
            // An empty tab name stands for opening from the menu.
            Preferences prefs = new Preferences("");
            prefs.Show();
            TabControl tabs = Find<TabControl>(prefs, "tabPreferences");
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Visible);
            tabs.SelectedTab = tabs.TabPages["tabPageRouting"];
            Assert.Equal(new[] { "tabPageRouting" }, tabs.TabPages.Cast<TabPage>().Where(p => p.Visible).Select(p => p.Name));
            Find<CheckBox>(prefs, "chkShowGrid").Checked = true;
            Find<ComboBox>(prefs, "cmbMapCenterMarkerType").SelectedItem = "None";
            Find<RadioButton>(prefs, "rbnUnitMi").Checked = true;

            // Cancel has a Click handler, so PerformClick is enough here.
            Find<Button>(prefs, "btnCancel").PerformClick();

            Assert.True(prefs.IsDisposed);
            // Each edit made above must be dropped, leaving the constructor's values.
            Assert.False(MainForm.ShowDegreesGrid);
            Assert.Equal(MapCenterMarkerStyles.Cross, MainForm.MapCenterMarkerStyle);
            Assert.Equal("metric", MainForm.LengthUnit);
        }

        [Theory]
        [InlineData("1234567890123456789   ", false)]  // 19 characters once trimmed
        [InlineData("12345678901234567890", true)]
        public void MapquestRoutingNeedsAKeyOfTwentyCharacters(string p_key, bool p_stays)
        {
            using (Preferences prefs = new Preferences("tabPageRouting"))
            {
                prefs.Show();
                Find<TextBox>(prefs, "txbMapquestRoutingKey").Text = p_key;
                CheckBox box = Find<CheckBox>(prefs, "chkRoutingMapQuestPed");
                box.Checked = true;  // the click has ticked it; MouseClick follows

                // WithModal closes the "License key required" message and counts it. The first key
                // is 22 characters but 19 once trimmed, so it gets one message and the box is
                // unticked. Exactly 20 characters keeps the tick with no message.
                int messages = TestWindow.WithModal("License key required", f => f.Close(),
                    () => TestWindow.Call(prefs, "chkRoutingMapQuestPed_MouseClick", box, null));

                Assert.Equal(p_stays, box.Checked);
                Assert.Equal(p_stays ? 0 : 1, messages);
            }
        }

        [Fact]
        public void ProviderChosenForAQuickMapIsStoredOnOk()
        {
            Preferences prefs = new Preferences("tabPageMap");
            prefs.Show();
            TextBox quickMap1 = Find<TextBox>(prefs, "txbQuickMap1");
            Assert.Equal("OpenStreetMap", quickMap1.Text);

            // Closing the chooser without a choice keeps the preset.
            TestWindow.WithModal("Map source", f => Find<Button>(f, "btnCancel").PerformClick(),
                () => TestWindow.Call(prefs, "TxbQuickMap1MouseClick", quickMap1, null));
            // Cancelling the chooser leaves the text at the preset.
            Assert.Equal("OpenStreetMap", quickMap1.Text);

            int shown = TestWindow.WithModal("Map source", f =>
            {
                Find<ListBox>(f, "lstProviders").SelectedItem = "OpenTopoMap";
                Find<Button>(f, "btnOk").PerformClick();
            }, () => TestWindow.Call(prefs, "TxbQuickMap1MouseClick", quickMap1, null));
            // Exactly one chooser window was seen and answered.
            Assert.Equal(1, shown);
            Assert.Equal("OpenTopoMap", quickMap1.Text);

            TestWindow.Call(prefs, "btnOk_MouseClick", null, null);
            // OK turns the chosen name back into the provider index, 13 for OpenTopoMap.
            Assert.Equal(13, MainForm.quickmap1);
        }

        [Fact]
        public void EditionOneLosesThePrintPageAndMapquestRouting()
        {
            // Turned on before the dialog is built, so the edition 1 check below shows the option
            // being forced off.
            MainForm.useRoutingMapQuestPed = true;
            Program.versionInfo = 1;
            try
            {
                using (Preferences prefs = new Preferences("tabPageRouting"))
                {
                    TabControl tabs = Find<TabControl>(prefs, "tabPreferences");
                    Assert.Null(tabs.TabPages["tabPagePrint"]);
                    Assert.Equal("tabPageRouting", tabs.SelectedTab.Name);
                    Assert.False(Find<CheckBox>(prefs, "chkRoutingMapQuestPed").Checked);
                    Assert.False(Find<CheckBox>(prefs, "chkRoutingMapQuestPed").Enabled);
                    Assert.True(Find<CheckBox>(prefs, "chkRoutingORSPed").Enabled);
                }
            }
            finally
            {
                // The constructor does not reset versionInfo, so it is put back here even when an
                // assertion fails.
                Program.versionInfo = 0;
            }
        }
    }
}
