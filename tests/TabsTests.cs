/*
 * Moves tabs between the lbTabsA and lbTabsB lists and reorders lbTabsB with the up and down
 * buttons. It then checks that Save writes lbTabsB as TabSetting, a comma list of tab numbers, and
 * that the next start turns the numbers back into names.
 */
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class TabsTests
    {
        [Fact]
        public void Tabs_move_between_the_lists_and_the_saved_order_is_the_one_shown_next_start()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes"))
            {
                ListBox available = app.Get<ListBox>("lbTabsA"), selected = app.Get<ListBox>("lbTabsB");
                available.SelectedItem = "Profiles";
                app.Click("btnMvTabB");
                Assert.Equal(new[] { "Home", "Weather", "Launcher", "Music", "Profiles" }, App.Items(selected));
                selected.SelectedItem = "Home";
                app.Click("btnMvTabA");
                // A moved tab is appended to the end of the other list.
                Assert.Equal(new[] { "Contacts", "Home" }, App.Items(available));
                selected.SelectedItem = "Profiles";
                app.Click("btnTabBUp");
                app.Click("btnTabBUp");
                selected.SelectedItem = "Weather";
                app.Click("btnTabBDn");
                // Starting from Weather, Launcher, Music, Profiles, two ups put Profiles second.
                // Weather down then swaps it below Profiles.
                Assert.Equal(new[] { "Profiles", "Weather", "Launcher", "Music" }, App.Items(selected));
                app.Menu("menuItem1");
            }
            // Tab numbers follow the default order, Home 1 through Profiles 6, so Profiles,
            // Weather, Launcher, Music is saved as "6,3,4,5".
            Assert.Equal("6,3,4,5", Device.Value(@"SOFTWARE\HTC\HTCHome", "TabSetting"));
            using (App app = App.Start())
                Assert.Equal(new[] { "Profiles", "Weather", "Launcher", "Music" }, App.Items(app.Get<ListBox>("lbTabsB")));
        }

        [Fact]
        public void Moves_stop_at_the_ends_of_a_list_and_an_empty_selection_saves_the_home_tab()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes"))
            {
                ListBox available = app.Get<ListBox>("lbTabsA"), selected = app.Get<ListBox>("lbTabsB");
                selected.SelectedItem = "Home";
                app.Click("btnTabBUp");
                selected.SelectedItem = "Music";
                app.Click("btnTabBDn");
                // Up on the first item and down on the last leave the order unchanged.
                Assert.Equal(new[] { "Home", "Weather", "Launcher", "Music" }, App.Items(selected));
                app.Click("btnMvAllB");
                Assert.Empty(available.Items);
                Assert.False(app.Get<Button>("btnMvTabB").Enabled);
                app.Click("btnMvAllA");
                // Move-all keeps the order: lbTabsB had become Home to Music followed by Contacts
                // and Profiles, and it moves over unchanged.
                Assert.Equal(new[] { "Home", "Weather", "Launcher", "Music", "Contacts", "Profiles" }, App.Items(available));
                Assert.Empty(selected.Items);
                Assert.False(app.Get<Button>("btnMvTabA").Enabled);
                app.Menu("menuItem1");
            }
            // An empty lbTabsB is saved as the Home tab alone, "1".
            Assert.Equal("1", Device.Value(@"SOFTWARE\HTC\HTCHome", "TabSetting"));
        }
    }
}
