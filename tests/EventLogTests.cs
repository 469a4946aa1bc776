using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TSxpress.Tests
{
    public class EventLogTests
    {
        [Fact]
        public void EventLogListsTheEventsOfTheSelectedVehicleAndUnitOnly()
        {
            using (new TestHome())
            {
                Assert.Equal(new[] { "1" }, new DataImporter().importEventsDataFromFile(TestHome.DataFile("TA12345_Evnts.csv"), false, false));

                frmEventLog frm = new frmEventLog();
                frm.DEFAULT_VEHICLE_ID = "LORRY01";
                frm.DEFAULT_UNIT_ID = "TA12345";
                frm.Show();
                ListView list = (ListView)frm.Controls.Find("listviewEvents", true)[0];
                Assert.Equal(new[] { "Power on", "Manual time", "Power off" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.Equal("2026-11-02 07:49:30", list.Items[1].SubItems[3].Text);
                Assert.Equal("Yes", list.Items[1].SubItems[7].Text);
                Assert.Contains("LORRY01", frm.Controls.Find("lblTitle", true)[0].Text);
                frm.Close();

                frmEventLog other = new frmEventLog();
                other.DEFAULT_VEHICLE_ID = "VAN02";
                other.DEFAULT_UNIT_ID = "TA12345";
                other.Show();
                Assert.Empty(((ListView)other.Controls.Find("listviewEvents", true)[0]).Items);
                other.Close();
            }
        }
    }
}
