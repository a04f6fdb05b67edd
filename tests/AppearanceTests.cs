/*
 * Drives the Appearance tab of a running instance and checks the settings, themes.xml, the images
 * copied into \Windows and the registry. Saving goes through menuItem1 with a Yes answer, after
 * which files and registry values are read from disk; a second App.Start checks what survives a
 * new start.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class AppearanceTests
    {
        private const string Theme = @"SOFTWARE\HHC\CurrentTheme";

        [Fact]
        public void Choosing_a_set_makes_the_theme_modified()
        {
            Device.Fresh();
            Device.AddSet("clock", "Blue");
            using (App app = App.Start("OK"))
            {
                Assert.Equal("Original", app.Get<ListBox>("lbAprThm").SelectedItem);
                app.Get<ComboBox>("cbAprClk").SelectedItem = "Blue";
                Assert.Equal("Blue", app.Setting("ThmCLK"));
                // Choosing a single set turns the theme name into <Modified> and clears the theme
                // list selection.
                Assert.Equal("<Modified>", app.Setting("ThmName"));
                Assert.Equal(-1, app.Get<ListBox>("lbAprThm").SelectedIndex);
            }
        }

        [Fact]
        public void A_saved_theme_keeps_its_clock_and_weather_sets_after_save_and_a_new_start()
        {
            Device.Fresh();
            Device.AddSet("clock", "Blue");
            Device.AddSet("weather", "Sunny");
            using (App app = App.Start("OK"))
            {
                app.Get<ComboBox>("cbAprClk").SelectedItem = "Blue";
                app.Get<ComboBox>("cbAprWth").SelectedItem = "Sunny";
                app.Get<TextBox>("tbThmName").Text = "Mine";
                app.Click("btnSaveThm");
                // The saved theme appears after Original in the list at once.
                Assert.Equal(new[] { "Original", "Mine" }, App.Items(app.Get<ListBox>("lbAprThm")));
                Assert.Equal("Mine", app.Setting("ThmName"));
                // Supplies Yes for the confirmation that menuItem1 raises.
                app.Answer("Yes");
                app.Menu("menuItem1");
            }
            // Sets that were left unchanged keep the value Original in the saved theme line.
            Assert.Contains("<theme name=\"Mine\" bg=\"Original\" clk=\"Blue\" ico=\"Original\" wth=\"Sunny\"/>", File.ReadAllText(Path.Combine(Device.Files, "xml", "themes.xml")));
            Assert.Equal("Mine", Device.Value(Theme, "Name"));
            // The images of the changed sets reach \Windows, but the background, left at Original,
            // is not copied.
            Assert.True(File.Exists("/Windows/HH_HOME_0.png"));
            Assert.True(File.Exists("/Windows/HH_WEATHER_01.png"));
            Assert.False(File.Exists("/Windows/HH_BEZEL_fill.png"));
            using (App app = App.Start())
            {
                // Loading Original first and then Mine shows that the loaded values come from the
                // stored theme, not from what the combo boxes already held.
                app.Get<ListBox>("lbAprThm").SelectedItem = "Original";
                app.Click("btnLoadThm");
                Assert.Equal("Original", app.Get<ComboBox>("cbAprWth").Text);
                app.Get<ListBox>("lbAprThm").SelectedItem = "Mine";
                app.Click("btnLoadThm");
                Assert.Equal("Blue", app.Get<ComboBox>("cbAprClk").Text);
                Assert.Equal("Sunny", app.Get<ComboBox>("cbAprWth").Text);
                Assert.Equal("Mine", app.Setting("ThmName"));
            }
        }

        [Fact]
        public void A_theme_without_a_name_is_refused()
        {
            Device.Fresh();
            // Two OK answers: one for the first-time message and one for the refusal.
            using (App app = App.Start("OK", "OK"))
            {
                // tbThmName is left empty, so the save is refused with Try Again and the list
                // stays unchanged.
                app.Click("btnSaveThm");
                Assert.Equal(new[] { "First Time Message", "Try Again" }, app.Shown);
                Assert.Equal(new[] { "Original" }, App.Items(app.Get<ListBox>("lbAprThm")));
            }
        }

        [Fact]
        public void A_deleted_theme_is_gone_from_themes_xml_after_save()
        {
            Device.Fresh();
            // Seeds a second theme so that there is one to delete besides Original.
            File.WriteAllText(Path.Combine(Device.Files, "xml", "themes.xml"),
                "<themelist>\n  <theme name=\"Original\" bg=\"Original\" clk=\"Original\" ico=\"Original\" wth=\"Original\"/>\n" +
                "  <theme name=\"Night\" bg=\"Original\" clk=\"Original\" ico=\"Original\" wth=\"Original\"/>\n</themelist>");
            using (App app = App.Start("OK", "Yes"))
            {
                app.Get<ListBox>("lbAprThm").SelectedItem = "Night";
                app.Click("btnDelThm");
                Assert.Equal(new[] { "Original" }, App.Items(app.Get<ListBox>("lbAprThm")));
                app.Menu("menuItem1");
            }
            string themes = File.ReadAllText(Path.Combine(Device.Files, "xml", "themes.xml"));
            Assert.DoesNotContain("Night", themes);
            Assert.Contains("name=\"Original\"", themes);
        }

        [Fact]
        public void A_deleted_set_loses_its_folder_and_is_offered_for_download()
        {
            Device.Fresh();
            // Metal is a copy of the Original icon set, created as a folder under FILES\icons.
            Device.AddSet("icons", "Metal");
            using (App app = App.Start("OK", "Yes", "OK"))
            {
                app.Get<ComboBox>("cbAprIco").SelectedItem = "Metal";
                app.Click("btnDelICO");
                // The last title begins with a space, so the exact string matters.
                Assert.Equal(new[] { "First Time Message", "Delete Icon Set?", " Icon Set Removed" }, app.Shown);
                Assert.False(Directory.Exists(Path.Combine(Device.Files, "icons", "Metal")));
                Assert.Equal(new[] { "Original" }, App.Items(app.Get<ComboBox>("cbAprIco")));
                // Without any Connect click, the deleted set is already on the Icons download
                // list.
                app.Get<ComboBox>("cbAprType").SelectedItem = "Icons";
                Assert.Equal(new[] { "Metal" }, App.Items(app.Get<ListBox>("lbDlSets")));
            }
        }

        [Fact]
        public void Re_apply_copies_every_chosen_set_again_on_save()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes"))
            {
                // Re-apply marks every chosen set for copying, so the save writes the images of
                // all four sets even though all are Original.
                app.Click("btnRldApr");
                app.Menu("menuItem1");
            }
            foreach (string file in new[] { "HH_BEZEL_fill.png", "HH_HOME_0.png", "HH_LAUNCHER_32x32_backlight.png", "HH_WEATHER_01.png" })
                Assert.True(File.Exists(Path.Combine("/Windows", file)), file);
            // The coredll log records a SendMessage call during the save, and the plugin stays
            // enabled under the Today items key.
            Assert.Contains("SendMessage", Device.Log());
            Assert.Equal(1, Device.Value(@"SOFTWARE\Microsoft\Today\Items\HTC Home", "Enabled"));
        }
    }
}
