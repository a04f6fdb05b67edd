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
                app.Get<RadioButton>("rbHopMusic2").Checked = true;
                app.Get<ComboBox>("cbWthTmp").SelectedItem = "Fahrenheit";
                app.Get<CheckBox>("chbShowTclk").CheckState = CheckState.Unchecked;
                app.Get<ListBox>("lbTabsB").SelectedItem = "Music";
                app.Click("btnTabBUp");
                app.Answer("Yes", "Yes");
                app.Menu("menuItem1");
                Assert.Equal(new[] { "First Time Message", "Apply and Save?", "Reset Device?" }, app.Shown);
            }
            Assert.Equal("Blue", Device.Value(Theme, "BG"));
            Assert.Equal("<Modified>", Device.Value(Theme, "Name"));
            Assert.Equal(2, Device.Value(@"SOFTWARE\HTC\Music Plug-In", "MusicPlayer"));
            Assert.Equal(0, Device.Value(@"SOFTWARE\HTC\HTCHome\Weather\Settings", "Celsius"));
            Assert.Equal(0, Device.Value(@"SOFTWARE\Microsoft\Shell", "ShowTitleBarClock"));
            Assert.Equal("1,3,5,4", Device.Value(@"SOFTWARE\HTC\HTCHome", "TabSetting"));
            Assert.True(File.Exists("/Windows/HH_BEZEL_fill.png"));
            Assert.Contains("SendMessage hWnd=0xffff msg=26 wParam=242", Device.Log());
            Assert.Contains("KernelIoControl code=0x0101003c", Device.Log());
            using (App app = App.Start())
            {
                Assert.Equal("Blue", app.Get<ComboBox>("cbAprBG").Text);
                Assert.True(app.Get<RadioButton>("rbHopMusic2").Checked);
                Assert.Equal("Fahrenheit", app.Get<ComboBox>("cbWthTmp").Text);
                Assert.False(app.Get<CheckBox>("chbShowTclk").Checked);
                Assert.Equal(new[] { "Home", "Weather", "Music", "Launcher" }, App.Items(app.Get<ListBox>("lbTabsB")));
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
            Assert.Equal("", Device.Log());
        }
    }
}
