/*
 * Exercises the launcher slots through the form. Picking an entry in a cbAppN combo updates the
 * per-slot arrays read by app.Setting and the pbAppIcoN preview. Save (menuItem1) writes the slots
 * under the Launcher key, and a new start reads them back into the combos. Strings passed to
 * App.Start answer the dialogs in the order they appear, and App.Pick supplies a file-picker
 * choice.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// Slot keys are this prefix plus the slot index, as in Launcher + "0".
        /// </summary>
        private const string Launcher = @"SOFTWARE\HTC\HTCHome\Launcher\";

        [Fact]
        public void A_slot_takes_a_built_in_action_or_a_start_menu_program_with_its_icon_preview()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes"))
            {
                Assert.NotNull(app.Get<PictureBox>("pbAppIco0").Image);
                app.Get<ComboBox>("cbApp0").SelectedItem = "CommManager";
                // Setting arrays hold one string per slot. CommManager in slot 0 gives the type
                // "1", which the registry later stores as the number 1.
                Assert.Equal("1", ((string[])app.Setting("AppType"))[0]);
                Assert.NotNull(app.Get<PictureBox>("pbAppIco0").Image);
                app.Get<ComboBox>("cbApp8").SelectedItem = "Pictures";
                Assert.Equal("6", ((string[])app.Setting("AppType"))[8]);
                Assert.NotNull(app.Get<PictureBox>("pbAppIco8").Image);
                app.Get<ComboBox>("cbApp1").SelectedItem = "Tasks";
                // Tasks leaves slot 1 with no preview image, unlike the two choices above.
                Assert.Null(app.Get<PictureBox>("pbAppIco1").Image);
                app.Menu("menuItem1");
            }
            Assert.Equal(1, Device.Value(Launcher + "0", "Type"));
            // A program entry is saved with a Path that ends in its .lnk shortcut under Start
            // Menu/Programs.
            Assert.EndsWith("Start Menu/Programs/CommManager.lnk", (string)Device.Value(Launcher + "0", "Path"));
            Assert.Equal(6, Device.Value(Launcher + "8", "Type"));
            Assert.Equal("HH_LAUNCHER_32x32_photos.png", Device.Value(Launcher + "8", "IconPath"));
            using (App app = App.Start())
            {
                Assert.Equal("CommManager", app.Get<ComboBox>("cbApp0").Text);
                Assert.Equal("Pictures", app.Get<ComboBox>("cbApp8").Text);
            }
        }

        [Fact]
        public void A_custom_icon_is_shown_saved_and_copied_over_the_actions_icon()
        {
            Device.Fresh();
            File.Copy(Path.Combine(Device.Files, "icons", "Original", "HH_LAUNCHER_32x32_comm.png"), "/My Documents/star.png");
            // Pick(null) cancels the first picker, so slot 3 keeps its action's icon name; the
            // second picker chooses star.png.
            using (App app = App.Start("OK", App.Pick(null), App.Pick("star.png"), "Yes"))
            {
                app.Click("btnIcoSel3");
                Assert.Equal("HH_LAUNCHER_32x32_screenrotate.png", ((string[])app.Setting("AppIconPath"))[3]);
                Image before = app.Get<PictureBox>("pbAppIco3").Image;
                app.Click("btnIcoSel3");
                Assert.Equal("/My Documents/star.png", ((string[])app.Setting("CustomIcon"))[3]);
                // The preview is replaced by a new image, not edited in place.
                Assert.NotSame(before, app.Get<PictureBox>("pbAppIco3").Image);
                Assert.NotNull(app.Get<PictureBox>("pbAppIco3").Image);
                app.Menu("menuItem1");
            }
            Assert.Equal("/My Documents/star.png", Device.Value(@"SOFTWARE\HHC\CustomIcons", "3"));
            Assert.Equal("/My Documents/star.png", Device.Value(Launcher + "3", "IconPath"));
            // A file under the action's own icon name exists in /Windows after the save.
            Assert.True(File.Exists("/Windows/HH_LAUNCHER_32x32_screenrotate.png"));
        }
    }
}
