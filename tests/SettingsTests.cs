using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TSxpress.Properties;
using Xunit;

namespace TSxpress.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedUnitsAndColourSurviveReloadAndRecordsShowFahrenheit()
        {
            using (new TestHome())
            {
                // The values are kept so the finally block can write them back, because Save
                // persists them past this test.
                int units = Settings.Default.temperatureUnits;
                int colour = Settings.Default.seriesColour3;
                try
                {
                    frmSettings frm = new frmSettings();
                    frm.Show();
                    ((ComboBox)frm.Controls.Find("cmbTemperatureUnits", true)[0]).SelectedIndex = 1;
                    ((Button)frm.Controls.Find("btnSeriesColour3", true)[0]).BackColor = Color.FromArgb(10, 20, 30);
                    ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                    // Clicking Save is expected to close and dispose the form.
                    Assert.True(frm.IsDisposed);

                    // Reload rereads the stored values, so the checks below see what was saved,
                    // not what is in memory.
                    Settings.Default.Reload();
                    // The stored units are one more than the combo index: index 1 is saved as 2.
                    Assert.Equal(2, Settings.Default.temperatureUnits);
                    // The colour is stored as an ARGB int, so it is compared through ToArgb.
                    Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Settings.Default.seriesColour3);
                    Assert.Equal("Click here to read our Privacy Policy", Settings.Default.privacyPolicyText); // not edited by the form, kept

                    JourneyRecord record = new JourneyRecord
                    {
                        validRecord = 1,
                        record_date = "2026-11-02",
                        record_time = "08:00:00",
                        arr_channel_data = new[] { "5.0", "0", "0", "0", "0", "0", "0", "0" },
                        arr_switch_data = new[] { "0", "0", "0", "0", "0", "0", "0" },
                        arr_alarm_data = new[] { "0", "0", "0", "0", "0", "0", "0", "0" }
                    };
                    Journey journey = new Journey
                    {
                        arr_channel_enable = new[] { "ON", "OFF", "OFF", "OFF", "OFF", "OFF", "OFF", "OFF" },
                        list_records = new List<JourneyRecord> { record }
                    };
                    Journies journies = new Journies();
                    journies.setJourneyList(new List<Journey> { journey });

                    ListViewItem item = new DataCollector().LoadJourneyRecordsToListViewItems(journies)[0];
                    // With units set to 2, Celsius is shown as Fahrenheit: 5.0 × 9 / 5 + 32 =
                    // 41.0.
                    Assert.Equal("41.0 °F", item.SubItems[3].Text);
                }
                finally
                {
                    // The saved values are put back and saved again, even when an assertion fails,
                    // so later tests start from them.
                    Settings.Default.temperatureUnits = units;
                    Settings.Default.seriesColour3 = colour;
                    Settings.Default.Save();
                }
            }
        }
    }
}
