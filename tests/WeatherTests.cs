/*
 * Checks the weather page. The database combo swaps the city list between the default cities and
 * Custom.xml, and the city editor adds, edits and deletes entries in Custom.xml. Save stores the
 * database, city, code and unit settings. It also copies the chosen database to the plugin's city
 * file, named with the current language code.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace homecust.Tests
{
    public class WeatherTests
    {
        private const string Weather = @"SOFTWARE\HTC\HTCHome\Weather\Settings";

        [Fact]
        public void The_custom_database_and_its_city_are_saved_and_put_in_place()
        {
            Device.Fresh();
            // The answers are the first-run notice, Yes to save and No to the reset prompt.
            using (App app = App.Start("OK", "Yes", "No"))
            {
                Assert.Equal(new[] { "London", "New York, NY", "Paris", "Sydney", "Taipei" }, App.Items(app.Get<ComboBox>("cbWthCity")));
                app.Get<ComboBox>("cbWthDB").SelectedItem = "Custom";
                // The Custom database starts with Berlin only.
                Assert.Equal(new[] { "Berlin" }, App.Items(app.Get<ComboBox>("cbWthCity")));
                app.Get<ComboBox>("cbWthCity").SelectedItem = "Berlin";
                app.Menu("menuItem1");
                Assert.Equal(new[] { "First Time Message", "Apply and Save?", "Reset Device?" }, app.Shown);
            }
            Assert.Equal("Custom", Device.Value(@"SOFTWARE\HHC", "WeatherDB"));
            Assert.Equal("Berlin", Device.Value(Weather, "Location"));
            // The location code comes from Berlin's entry in Custom.xml; the test never types it.
            Assert.Equal("GMXX0007", Device.Value(Weather, "LocationCode"));
            // The installed city file is an exact copy of Custom.xml, named with english's code
            // 1033.
            Assert.Equal(File.ReadAllText(Path.Combine(Device.Files, "wdb", "Custom.xml")), File.ReadAllText("/Windows/HH_1033_WeatherCities.xml"));
            // Answering No to "Reset Device?" sends no reset request.
            Assert.DoesNotContain("KernelIoControl", Device.Log());
        }

        [Fact]
        public void Custom_cities_are_entered_edited_deleted_and_saved_to_custom_xml()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes", "No"))
            {
                ComboBox cities = app.Get<ComboBox>("cbWthCity");
                app.Get<ComboBox>("cbWthDB").SelectedItem = "Custom";
                app.Click("btnNewCity");
                app.Get<TextBox>("tbCityName").Text = "Oslo";
                app.Get<TextBox>("tbCityLand").Text = "Norway";
                app.Get<TextBox>("tbCityCode").Text = "NOXX0000";
                app.Click("btnAddCity");
                Assert.Equal(new[] { "Berlin", "Oslo" }, App.Items(cities));
                // The new city is appended and becomes the selected one.
                Assert.Equal("Oslo", cities.SelectedItem);
                app.Click("btnEditCity");
                // Edit fills the editor with the selected city's fields.
                Assert.Equal("NOXX0000", app.Get<TextBox>("tbCityCode").Text);
                app.Get<TextBox>("tbCityCode").Text = "NOXX0029";
                // Adding while editing replaces Oslo rather than adding a second entry, as the
                // list below shows.
                app.Click("btnAddCity");
                cities.SelectedItem = "Berlin";
                app.Click("btnDelCity");
                Assert.Equal(new[] { "Oslo" }, App.Items(cities));
                // Switching back to Default before saving does not drop the Custom.xml changes.
                app.Get<ComboBox>("cbWthDB").SelectedItem = "Default";
                app.Menu("menuItem1");
            }
            string custom = File.ReadAllText(Path.Combine(Device.Files, "wdb", "Custom.xml"));
            // Each city is stored as a city element with name, loca and land attributes.
            Assert.Contains("<city name=\"Oslo\" loca=\"NOXX0029\" land=\"Norway\"/>", custom);
            Assert.DoesNotContain("Berlin", custom);
        }

        [Fact]
        public void A_city_with_an_empty_field_is_refused()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "OK"))
            {
                app.Get<ComboBox>("cbWthDB").SelectedItem = "Custom";
                app.Click("btnNewCity");
                app.Get<TextBox>("tbCityName").Text = "Oslo";
                // tbCityLand is left empty.
                app.Get<TextBox>("tbCityCode").Text = "NOXX0029";
                app.Click("btnAddCity");
                // The empty country field raises "No City Entered", and the city is not added.
                Assert.Equal(new[] { "First Time Message", "No City Entered" }, app.Shown);
                Assert.Equal(new[] { "Berlin" }, App.Items(app.Get<ComboBox>("cbWthCity")));
            }
        }

        [Fact]
        public void Temperature_unit_and_weather_updates_are_saved()
        {
            Device.Fresh();
            using (App app = App.Start("OK", "Yes"))
            {
                app.Get<ComboBox>("cbWthTmp").SelectedItem = "Fahrenheit";
                app.Get<CheckBox>("chbWthAutoDL").CheckState = CheckState.Unchecked;
                app.Get<CheckBox>("chbWthRoamDL").CheckState = CheckState.Checked;
                app.Menu("menuItem1");
            }
            // Fahrenheit is stored as Celsius 0, and each check box is stored as 0 or 1.
            Assert.Equal(0, Device.Value(Weather, "Celsius"));
            Assert.Equal(0, Device.Value(Weather, "AutoDownload"));
            Assert.Equal(1, Device.Value(Weather, "RoamDownload"));
            using (App app = App.Start())
            {
                Assert.Equal("Fahrenheit", app.Get<ComboBox>("cbWthTmp").Text);
                Assert.False(app.Get<CheckBox>("chbWthAutoDL").Checked);
                Assert.True(app.Get<CheckBox>("chbWthRoamDL").Checked);
            }
        }
    }
}
