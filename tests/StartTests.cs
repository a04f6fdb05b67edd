/*
 * Checks what a first start on a fresh device loads into the form: the set lists, the language,
 * the launcher slots, the tab lists, the weather city and the version label. It also checks that
 * the first-run notice appears only on that first start. The second test removes TabSetting from
 * the registry to see the default order put back.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace homecust.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_reads_the_device_and_shows_the_first_run_notice_once()
        {
            Device.Fresh();
            using (App app = App.Start("OK"))
            {
                Assert.Equal(new[] { "First Time Message" }, app.Shown);
                Assert.Equal(8, app.Get<TabControl>("tabApr").TabPages.Count);
                foreach (string set in new[] { "cbAprBG", "cbAprClk", "cbAprIco", "cbAprWth" })
                {
                    // A fresh device has only the Original set in each of the four appearance
                    // lists.
                    Assert.Equal(new[] { "Original" }, App.Items(app.Get<ComboBox>(set)));
                    Assert.Equal("Original", app.Get<ComboBox>(set).Text);
                }
                Assert.Equal(new[] { "Original" }, App.Items(app.Get<ListBox>("lbAprThm")));
                Assert.Equal(10, app.Get<ComboBox>("cbLang").Items.Count);
                Assert.Equal("english", app.Get<ComboBox>("cbLang").Text);
                // The slot list has the built-in actions first, then the Start Menu programs in
                // alphabetical order.
                Assert.Equal(new[] { "Adjust Backlight", "Lock Device", "Launch Programs Folder", "Rotate Screen", "Pictures", "Video",
                    "Calculator", "CommManager", "Internet Explorer", "Notes", "Tasks" }, App.Items(app.Get<ComboBox>("cbApp0")));
                Assert.Equal("Lock Device", app.Get<ComboBox>("cbApp1").Text);
                Assert.Equal("Notes", app.Get<ComboBox>("cbApp7").Text);
                // lbTabsB holds the tabs in their saved order, and lbTabsA holds the remaining
                // ones.
                Assert.Equal(new[] { "Home", "Weather", "Launcher", "Music" }, App.Items(app.Get<ListBox>("lbTabsB")));
                Assert.Equal(new[] { "Contacts", "Profiles" }, App.Items(app.Get<ListBox>("lbTabsA")));
                Assert.Equal("London", app.Get<ComboBox>("cbWthCity").Text);
                Assert.Equal("2.0 Build 2810", app.Get<Label>("lblVerHP").Text);
            }
            using (App app = App.Start())
                Assert.Empty(app.Shown);
        }

        [Fact]
        public void A_missing_tab_order_is_replaced_by_the_default_with_a_warning()
        {
            Device.Fresh();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\HTC\HTCHome", true))
                key.DeleteValue("TabSetting");
            using (App app = App.Start("OK", "OK"))
            {
                Assert.Equal(new[] { "First Time Message", "Warning" }, app.Shown);
                Assert.Equal(new[] { "Home", "Contacts", "Weather", "Launcher", "Music", "Profiles" }, App.Items(app.Get<ListBox>("lbTabsB")));
                Assert.Empty(app.Get<ListBox>("lbTabsA").Items);
                // With lbTabsA empty, the move-to-lbTabsB button is disabled.
                Assert.False(app.Get<Button>("btnMvTabB").Enabled);
            }
            // The default is written back even though this session never saves.
            Assert.Equal("1,2,3,4,5,6", Device.Value(@"SOFTWARE\HTC\HTCHome", "TabSetting"));
        }
    }
}
