/*
 * Checks the two exits of the form. menuItem1 asks "Apply and Save?" and, on Yes, writes registry
 * values, copies the chosen set's files into /Windows and sends the message recorded in
 * Device.Log. menuItem2 asks "Cancel and Exit?" and leaves the device untouched.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class MenuTests
    {
        private const string Theme = @"SOFTWARE\HHC\CurrentTheme";

        [Fact]
        public void Save_writes_the_changes_copies_the_sets_reloads_the_plugin_and_the_next_start_shows_them()
        {
            Device.Fresh();
            Device.AddSet("bg", "Blue");
            using (App app = App.Start("OK"))
            {
                app.Get<ComboBox>("cbAprBG").SelectedItem = "Blue";
                app.Get<ComboBox>("cbWthTmp").SelectedItem = "Fahrenheit";
                // Answer supplies the reply for the save prompt that menuItem1 raises next.
                app.Answer("Yes");
                app.Menu("menuItem1");
                Assert.Equal(new[] { "First Time Message", "Apply and Save?" }, app.Shown);
            }
            Assert.Equal("Blue", Device.Value(Theme, "BG"));
            // Changing a single set makes the current theme name "<Modified>".
            Assert.Equal("<Modified>", Device.Value(Theme, "Name"));
            Assert.Equal(0, Device.Value(@"SOFTWARE\HTC\HTCHome\Weather\Settings", "Celsius"));
            Assert.True(File.Exists("/Windows/HH_BEZEL_fill.png"));
            Assert.False(File.Exists("/Windows/HH_HOME_0.png"));
            Assert.Equal(1, Device.Value(@"SOFTWARE\Microsoft\Today\Items\HTC Home", "Enabled"));
            Assert.Contains("SendMessage hWnd=0xffff msg=26 wParam=242", Device.Log());
            // No reset request is logged, since this save never shows "Reset Device?".
            Assert.DoesNotContain("KernelIoControl", Device.Log());
            using (App app = App.Start())
            {
                Assert.Equal("Blue", app.Get<ComboBox>("cbAprBG").Text);
                Assert.Equal("Fahrenheit", app.Get<ComboBox>("cbWthTmp").Text);
            }
        }

        [Fact]
        public void Cancel_all_writes_nothing()
        {
            Device.Fresh();
            Device.AddSet("bg", "Blue");
            using (App app = App.Start("OK"))
            {
                app.Get<ComboBox>("cbAprBG").SelectedItem = "Blue";
                app.Answer("Yes");
                app.Menu("menuItem2");
                Assert.Equal(new[] { "First Time Message", "Cancel and Exit?" }, app.Shown);
            }
            Assert.Equal("Original", Device.Value(Theme, "BG"));
            Assert.False(File.Exists("/Windows/HH_BEZEL_fill.png"));
            // An empty log shows that neither a message nor a reset request was sent.
            Assert.Equal("", Device.Log());
        }
    }
}
