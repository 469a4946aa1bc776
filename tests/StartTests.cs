using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TSxpress.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshDatabaseGetsTablesAndDefaultTypeAndMainTreeShowsIt()
        {
            using (new TestHome())
            {
                DatabaseConnection db = new DatabaseConnection();
                VehicleType[] types = db.vehicleTypes_getAll();
                Assert.Single(types);
                Assert.Equal("1", types[0].id);
                Assert.Equal("Default", types[0].name);
                // The default type's colour must be a key in the shared image list.
                Assert.Contains(types[0].colour, GlobalFunctions.generateImageList().Images.Keys.Cast<string>());
                Assert.Empty(db.vehicles_getAll(false, null));
                Assert.Empty(db.belmeras_getAll());

                frmMain frm = new frmMain();
                frm.Show();
                TreeView tree = (TreeView)frm.Controls.Find("treeMain", true)[0];
                // The tree is filled while messages are processed, so the test waits instead of
                // checking at once.
                Assert.True(TestHome.WaitFor(() => tree.Nodes.Count == 1));
                Assert.Equal("Default", tree.Nodes[0].Text);

                Button sortByBelmera = (Button)frm.Controls.Find("btnSortByBelmera", true)[0];
                sortByBelmera.PerformClick();
                // Sorting by Belmera shows a single group node even when no devices exist.
                Assert.True(TestHome.WaitFor(() => tree.Nodes.Count == 1 && tree.Nodes[0].Text == "Belmera Devices"));
                frm.Close();
                Assert.True(frm.IsDisposed);
            }
        }
    }
}
