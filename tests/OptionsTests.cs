/*
 * Covers the Options page: plugin language, lock, music player and title-bar clock switches, the
 * backup folder, and backup and restore. Each test starts from Device.Fresh, drives controls by
 * name and saves through menuItem1. It then checks registry values and files, or starts the app
 * again to see the saved state loaded. Backup writes a folder with settings.xml, xml/themes.xml
 * and wdb files, which restore reads back into the controls. The restore button stays disabled
 * until a backup exists at the backup path.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void A_new_plugin_language_renames_its_files_and_is_saved()
        {
            Device.Fresh();
            // Files named with english's code 1033 exist beforehand, so the rename to german's
            // 1031 can be checked on both.
            File.WriteAllText("/Windows/HH_1033_WeatherCities.xml", "<locations/>");
            File.WriteAllText("/Windows/HTCHome.dll.1033.mui", "");
            using (App app = App.Start("OK", "Yes"))
            {
                app.Get<ComboBox>("cbLang").SelectedItem = "german";
                app.Menu("menuItem1");
            }
            Assert.True(File.Exists("/Windows/HH_1031_WeatherCities.xml"));
            Assert.True(File.Exists("/Windows/HTCHome.dll.1031.mui"));
            // The files are renamed, not copied: the 1033 .mui is gone afterwards.
            Assert.False(File.Exists("/Windows/HTCHome.dll.1033.mui"));
            Assert.Equal("1031", Device.Value(@"SOFTWARE\HHC", "LangCode"));
            using (App app = App.Start())
                Assert.Equal("german", app.Get<ComboBox>("cbLang").Text);
        }

        [Fact]
        public void Lock_music_player_and_title_bar_clock_are_saved_and_the_reset_is_offered()
        {
            Device.Fresh();
            // The three answers cover the first-run notice, the save prompt, and Yes to the reset
            // prompt that these options raise.
            using (App app = App.Start("OK", "Yes", "Yes"))
            {
                app.Get<CheckBox>("chbHopTlock").CheckState = CheckState.Checked;
                app.Get<RadioButton>("rbHopMusic2").Checked = true;
                app.Get<CheckBox>("chbShowTclk").CheckState = CheckState.Unchecked;
                app.Menu("menuItem1");
                Assert.Equal(new[] { "First Time Message", "Apply and Save?", "Reset Device?" }, app.Shown);
            }
            Assert.Equal(5, Device.Value(@"SOFTWARE\Microsoft\Today\Items\HTC Home", "Type"));
            Assert.Equal(2, Device.Value(@"SOFTWARE\HTC\Music Plug-In", "MusicPlayer"));
            Assert.Equal(0, Device.Value(@"SOFTWARE\Microsoft\Shell", "ShowTitleBarClock"));
            // Answering Yes to "Reset Device?" is what puts this KernelIoControl line in the log.
            Assert.Contains("KernelIoControl code=0x0101003c", Device.Log());
            using (App app = App.Start())
            {
                Assert.True(app.Get<CheckBox>("chbHopTlock").Checked);
                Assert.True(app.Get<RadioButton>("rbHopMusic2").Checked);
                Assert.False(app.Get<CheckBox>("chbShowTclk").Checked);
            }
        }

        [Fact]
        public void The_backup_folder_is_chosen_among_my_documents()
        {
            Device.Fresh();
            Directory.CreateDirectory("/My Documents/Backups/Old");
            using (App app = App.Start("OK", App.Pick("/My Documents/Backups"), "Yes"))
            {
                app.Click("btnSelBkPth");
                // The chosen folder gets "\HHC Backup" appended with a backslash, although the
                // rest of the path uses forward slashes.
                Assert.Equal(@"/My Documents/Backups\HHC Backup", app.Get<TextBox>("txtBkPath").Text);
                // No backup exists at the new path, so restore is disabled.
                Assert.False(app.Get<Button>("btnRstAll").Enabled);
                app.Menu("menuItem1");
            }
            Assert.Equal(@"/My Documents/Backups\HHC Backup", Device.Value(@"SOFTWARE\HHC", "BackupPath"));
        }

        [Fact]
        public void Backup_and_restore_bring_back_a_setting_a_theme_and_a_custom_city()
        {
            Device.Fresh();
            // The answers are the first-run notice, Yes to save and No to the reset prompt.
            using (App app = App.Start("OK", "Yes", "No"))
            {
                app.Get<RadioButton>("rbHopMusic2").Checked = true;
                app.Get<TextBox>("tbThmName").Text = "Mine";
                app.Click("btnSaveThm");
                app.Get<ComboBox>("cbWthDB").SelectedItem = "Custom";
                app.Click("btnNewCity");
                app.Get<TextBox>("tbCityName").Text = "Oslo";
                app.Get<TextBox>("tbCityLand").Text = "Norway";
                app.Get<TextBox>("tbCityCode").Text = "NOXX0029";
                app.Click("btnAddCity");
                app.Menu("menuItem1");
            }
            using (App app = App.Start("OK"))
            {
                Assert.False(app.Get<Button>("btnRstAll").Enabled);
                app.Click("btnBkAll");
                // The backup's completion message has an empty title, and no first-run notice
                // appears on this second start.
                Assert.Equal(new[] { "" }, app.Shown);
                Assert.True(app.Get<Button>("btnRstAll").Enabled);
            }
            // Only the save prompt is answered in this session.
            using (App app = App.Start("Yes"))
            {
                app.Get<RadioButton>("rbHopMusic1").Checked = true;
                app.Get<ListBox>("lbAprThm").SelectedItem = "Mine";
                app.Click("btnDelThm");
                app.Get<ComboBox>("cbWthCity").SelectedItem = "Oslo";
                app.Click("btnDelCity");
                app.Menu("menuItem1");
            }
            // The undone values are saved first, so the restore below has something to bring back.
            Assert.Equal(1, Device.Value(@"SOFTWARE\HTC\Music Plug-In", "MusicPlayer"));
            using (App app = App.Start("Yes", "OK", "Yes"))
            {
                app.Click("btnRstAll");
                // Restore asks first, then shows a Warning. It loads the backed-up values into the
                // controls before anything is saved.
                Assert.Equal(new[] { "Restore Backup?", "Warning" }, app.Shown);
                Assert.True(app.Get<RadioButton>("rbHopMusic2").Checked);
                Assert.Contains("Mine", App.Items(app.Get<ListBox>("lbAprThm")));
                Assert.Contains("Oslo", App.Items(app.Get<ComboBox>("cbWthCity")));
                app.Menu("menuItem1");
            }
            // The save after the restore writes the music player back and rewrites the theme and
            // city files under Device.Files.
            Assert.Equal(2, Device.Value(@"SOFTWARE\HTC\Music Plug-In", "MusicPlayer"));
            Assert.Contains("name=\"Mine\"", File.ReadAllText(Path.Combine(Device.Files, "xml", "themes.xml")));
            Assert.Contains("name=\"Oslo\"", File.ReadAllText(Path.Combine(Device.Files, "wdb", "Custom.xml")));
        }

        [Fact]
        public void A_declined_restore_ends_the_loading_state_and_a_restored_default_database_lists_its_cities()
        {
            Device.Fresh();
            // The answers are the first-run notice, OK to the backup message, No to the first
            // restore, Yes to the second, and OK to its Warning.
            using (App app = App.Start("OK", "OK", "No", "Yes", "OK"))
            {
                app.Click("btnBkAll");
                app.Click("btnRstAll");
                app.Get<ComboBox>("cbApp3").SelectedItem = "Pictures";
                // Slot changes update AppIconPath again after the declined restore, which shows
                // the form has left its loading state.
                Assert.Equal("HH_LAUNCHER_32x32_photos.png", ((string[])app.Setting("AppIconPath"))[3]);
                app.Click("btnRstAll");
                Assert.Equal(new[] { "First Time Message", "", "Restore Backup?", "Restore Backup?", "Warning" }, app.Shown);
                // The default database's five cities are listed after the second restore.
                Assert.Equal(new[] { "London", "New York, NY", "Paris", "Sydney", "Taipei" }, App.Items(app.Get<ComboBox>("cbWthCity")));
            }
        }

        [Fact]
        public void Backup_keeps_an_old_backup_unless_told_and_restore_copes_with_missing_files()
        {
            Device.Fresh();
            string backup = "/My Documents/HHC Backup";
            // The answers are the notice, the backup message, No to "Overwrite Backup?", Yes to
            // two restores and OK to "Restore Failed".
            using (App app = App.Start("OK", "OK", "No", "Yes", "Yes", "OK"))
            {
                app.Click("btnBkAll");
                File.WriteAllText(backup + "/settings.xml", "kept");
                app.Click("btnBkAll");
                // Declining the overwrite leaves the old backup's file as it was.
                Assert.Equal("kept", File.ReadAllText(backup + "/settings.xml"));
                File.Delete(backup + "/settings.xml");
                File.WriteAllText(backup + "/xml/themes.xml", "<themelist><theme name=\"Old\" bg=\"Original\" clk=\"Original\" ico=\"Original\" wth=\"Original\"/></themelist>");
                app.Click("btnRstAll");
                // Restore goes ahead without settings.xml and loads the theme list from the edited
                // themes.xml.
                Assert.Equal(new[] { "Old" }, App.Items(app.Get<ListBox>("lbAprThm")));
                Directory.Delete(backup + "/wdb", true);
                // With the wdb folder gone, this restore ends in "Restore Failed".
                app.Click("btnRstAll");
                Assert.Equal(new[] { "First Time Message", "", "Overwrite Backup?", "Restore Backup?", "Restore Backup?", "Restore Failed" }, app.Shown);
            }
        }
    }
}
