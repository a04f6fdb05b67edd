/*
 * Checks the About tab and how the app reacts at start to the plugin version value under
 * SOFTWARE\OEM\MASD. Each test begins from Device.Fresh, and the strings passed to App.Start are
 * one answer for each message box the test expects, in order.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace homecust.Tests
{
    public class AboutTests
    {
        [Fact]
        public void About_shows_the_os_version_the_plugin_version_and_its_path()
        {
            Device.Fresh();
            using (App app = App.Start("OK"))
            {
                Assert.Equal(Environment.OSVersion.Version.ToString(), app.Get<Label>("lblVerOS").Text);
                // 2.0 Build 2810 is the version that Device.Fresh installs along with the plugin.
                Assert.Equal("2.0 Build 2810", app.Get<Label>("lblVerHP").Text);
                Assert.Equal(@"\Windows", app.Get<Label>("lblPthHP").Text);
            }
        }

        [Fact]
        public void An_older_plugin_hides_the_custom_icons_and_an_unknown_one_is_warned_of()
        {
            Device.Fresh();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OEM\MASD", true))
                key.SetValue("HTCHome", "1_5_1024");
            using (App app = App.Start("OK"))
            {
                Assert.Equal("1.5 Build 1024", app.Get<Label>("lblVerHP").Text);
                app.Get<TabControl>("tabApr").SelectedTab = app.Get<TabPage>("tabLnch");
                Assert.False(app.Get<Button>("btnIcoSel0").Visible);
                Assert.False(app.Get<PictureBox>("pbAppIco8").Visible);
            }
            // Once the value is removed the version is unknown: the start shows a Warning box, and
            // the custom icon buttons stay visible.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OEM\MASD", true))
                key.DeleteValue("HTCHome");
            using (App app = App.Start("OK"))
            {
                Assert.Equal(new[] { "Warning" }, app.Shown);
                app.Get<TabControl>("tabApr").SelectedTab = app.Get<TabPage>("tabLnch");
                Assert.True(app.Get<Button>("btnIcoSel0").Visible);
            }
        }

        [Fact]
        public void The_donate_link_opens_in_the_embedded_browser()
        {
            Device.Fresh();
            using (App app = App.Start("OK"))
            {
                app.Get<TabControl>("tabApr").SelectedTab = app.Get<TabPage>("tabAbout");
                app.ClickPicture("pictureBox2");
                Assert.True(app.Get<WebBrowser>("wbDonate").Visible);
            }
        }
    }
}
