/*
 * Exercises the download features and checks what arrives in FILES, tmp and the registry. Repo
 * points at the repo folder of the download host's site tree, used here as a source of set zips.
 * Sets downloaded in one run are unpacked only at the next App.Start, so several tests start the
 * app twice. The last test routes requests through a proxy so that every download fails, and
 * expects a message for each and an unchanged tmp.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class DownloadTests
    {
        private static readonly string Repo = Path.Combine(Device.Repo, "stubs", "dlhost", "site", "hhc", "repo");

        [Fact]
        public void A_missing_plugin_is_downloaded_and_installed_and_the_program_goes_on()
        {
            // Without the plugin CAB, the start asks Download Plugin?, and Yes installs it, after
            // which the plugin's version and launcher entries appear.
            Device.Fresh(withPlugin: false);
            using (App app = App.Start("OK", "Yes"))
            {
                Assert.Equal(new[] { "First Time Message", "Download Plugin?" }, app.Shown);
                Assert.Equal("2.0 Build 2810", app.Get<Label>("lblVerHP").Text);
                Assert.Equal("Adjust Backlight", app.Get<ComboBox>("cbApp0").Text);
            }
            Assert.Equal(@"\Windows\HTCHome.dll", Device.Value(@"SOFTWARE\Microsoft\Today\Items\HTC Home", "DLL"));
            Assert.False(File.Exists(Path.Combine(Device.Files, "tmp", "HomePluginWM.cab")));
        }

        [Fact]
        public void Packages_waiting_in_tmp_install_are_unpacked_at_start()
        {
            Device.Fresh();
            Directory.CreateDirectory(Path.Combine(Device.Files, "tmp", "install"));
            // The bg_ prefix sends the set to FILES\bg\Sunset, as the assertions below check.
            File.Copy(Path.Combine(Repo, "bg", "Sunset.zip"), Path.Combine(Device.Files, "tmp", "install", "bg_Sunset.zip"));
            using (App app = App.Start("OK", "OK", "OK"))
            {
                // Finish Installation and Installation Complete come before the first-time
                // message, so unpacking runs early in the start, and the install folder is removed
                // afterwards.
                Assert.Equal(new[] { "Finish Installation", "Installation Complete", "First Time Message" }, app.Shown);
                Assert.Equal(new[] { "Original", "Sunset" }, App.Items(app.Get<ComboBox>("cbAprBG")));
            }
            Assert.True(File.Exists(Path.Combine(Device.Files, "bg", "Sunset", "HH_BEZEL_fill.png")));
            Assert.False(Directory.Exists(Path.Combine(Device.Files, "tmp", "install")));
        }

        [Fact]
        public void Connect_lists_the_sets_not_installed_and_downloads_wait_for_the_next_start()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "OK", "OK"))
            {
                app.Click("btnDlWarn");
                Assert.False(app.Get<Label>("lblDlWarn").Visible);
                ComboBox type = app.Get<ComboBox>("cbAprType");
                ListBox sets = app.Get<ListBox>("lbDlSets");
                type.SelectedItem = "Backgrounds";
                // Blue and Sunset are the server's background sets that are not yet installed;
                // Original is installed and so left out.
                Assert.Equal(new[] { "Blue", "Sunset" }, App.Items(sets));
                Assert.False(app.Get<Button>("btnDlOne").Enabled);
                sets.SelectedItem = "Blue";
                app.Click("btnDlOne");
                Assert.Equal(new[] { "Sunset" }, App.Items(sets));
                type.SelectedItem = "Weather Icons";
                Assert.Equal(new[] { "Cartoon" }, App.Items(sets));
                app.Click("btnDlAll");
                Assert.Empty(sets.Items);
                // One Download Complete for the single set and one for Download All, which emptied
                // the list.
                Assert.Equal(new[] { "First Time Message", "Download Complete", "Download Complete" }, app.Shown);
            }
            using (App app = App.Start("OK", "OK"))
            {
                // At the second start the waiting zips are unpacked, so Blue and Cartoon join
                // Original, listed in name order.
                Assert.Equal(new[] { "Blue", "Original" }, App.Items(app.Get<ComboBox>("cbAprBG")));
                Assert.Equal(new[] { "Cartoon", "Original" }, App.Items(app.Get<ComboBox>("cbAprWth")));
            }
        }

        [Fact]
        public void Audio_manager_is_downloaded_and_its_cab_installed()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "OK"))
            {
                // The handler is private, so it is invoked by reflection; it does not use its
                // sender or arguments, so nulls are passed.
                typeof(global::homecust.homecust).GetMethod("btnDLAM_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app.Form, new object[] { null, null });
                Assert.Equal(new[] { "First Time Message", "Installation Complete" }, app.Shown);
            }
            // The Version value comes from the CAB that wceload wrote into the registry, and no
            // AudioManager file is left in tmp.
            Assert.Equal("1.0", Device.Value(@"SOFTWARE\HTC\AudioManager", "Version"));
            Assert.Empty(Directory.GetFiles(Path.Combine(Device.Files, "tmp"), "AudioManager.*"));
        }

        [Fact]
        public void The_preview_website_is_opened_in_the_browser()
        {
            Device.Fresh();
            using (App app = App.Start("OK"))
            {
                app.Click("btnPrvCnt");
                Assert.True(app.Get<WebBrowser>("wbPrvWnd").Visible);
                Assert.False(app.Get<Button>("btnPrvCnt").Visible);
                Assert.False(app.Get<Label>("lblInetWarn").Visible);
            }
        }

        [Fact]
        public void A_city_found_online_is_saved_to_the_custom_database()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes", "No"))
            {
                // The Custom database must be selected, since the city found online is added to
                // it.
                app.Get<ComboBox>("cbWthDB").SelectedItem = "Custom";
                app.Click("btnNetCity");
                Assert.True(app.Get<Panel>("pnlNetCity").Visible);
                app.Get<ComboBox>("cbWthIreg").SelectedItem = "Europe";
                // Regions, countries and cities are fetched step by step, each choice filling the
                // next combo box.
                Assert.Equal(new[] { "France", "Norway" }, App.Items(app.Get<ComboBox>("cbWthIcntry")));
                app.Get<ComboBox>("cbWthIcntry").SelectedItem = "France";
                Assert.Equal(new[] { "Paris", "Lyon" }, App.Items(app.Get<ComboBox>("cbWthIcity")));
                app.Get<ComboBox>("cbWthIcity").SelectedItem = "Lyon";
                app.Click("btnAddCity");
                Assert.Equal(new[] { "Berlin", "Lyon" }, App.Items(app.Get<ComboBox>("cbWthCity")));
                app.Menu("menuItem1");
            }
            // The city is saved with its location code and its country, the code taken from the
            // online listing.
            Assert.Contains("<city name=\"Lyon\" loca=\"FRXX0052\" land=\"France\"/>", File.ReadAllText(Path.Combine(Device.Files, "wdb", "Custom.xml")));
        }

        [Fact]
        public void Without_a_server_each_download_says_so_and_changes_nothing()
        {
            Device.Fresh();
            // The default proxy is saved and restored in finally, so later tests reach the host
            // again.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Routing every request through this proxy makes each download fail.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                using (App app = App.Start("OK", "OK", "OK", "OK"))
                {
                    app.Click("btnDlWarn");
                    // After a failed Connect the warning stays and the download panel stays
                    // hidden.
                    Assert.True(app.Get<Label>("lblDlWarn").Visible);
                    Assert.False(app.Get<ListBox>("lbDlSets").Visible);
                    app.Get<ComboBox>("cbWthDB").SelectedItem = "Custom";
                    app.Click("btnNetCity");
                    app.Get<ComboBox>("cbWthIreg").SelectedItem = "Europe";
                    Assert.Empty(app.Get<ComboBox>("cbWthIcntry").Items);
                    typeof(global::homecust.homecust).GetMethod("btnDLAM_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(app.Form, new object[] { null, null });
                    // Three Download Failed boxes, one each for Connect, the region lookup and the
                    // AudioManager download.
                    Assert.Equal(new[] { "First Time Message", "Download Failed", "Download Failed", "Download Failed" }, app.Shown);
                }
                // tmp holds only its .gitkeep, so no failed download left a file behind.
                Assert.Equal(new[] { ".gitkeep" }, Directory.GetFileSystemEntries(Path.Combine(Device.Files, "tmp")).Select(Path.GetFileName));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
