using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TSxpress.Tests
{
    public class ManageFleetTests
    {
        [Fact]
        public void FleetFormRenamesVehicleAndBelmeraAndMovesVehicleToNewType()
        {
            using (new TestHome())
            {
                Assert.Equal("1", new DataImporter().importDataFromFile(TestHome.DataFile("TA12345_00002.csv"), false, false)[0]);

                frmManageFleet frm = new frmManageFleet();
                frm.Show();
                ListBox vehicleTypes = (ListBox)frm.Controls.Find("lstVehicleTypes", true)[0];
                ComboBox vehicleType = (ComboBox)frm.Controls.Find("cmbVehicleType", true)[0];

                vehicleTypes.SelectedIndex = 0;
                frm.Controls.Find("txtVehicleTypeName", true)[0].Text = "Trucks";
                ((Button)frm.Controls.Find("btnSaveVehicleType", true)[0]).PerformClick();

                frm.Controls.Find("txtVehicleTypeName", true)[0].Text = "Reefers";
                ((ComboBox)frm.Controls.Find("cmbVehicleTypeColour", true)[0]).SelectedItem = "lorry_red";
                ((Button)frm.Controls.Find("btnAddVehicleType", true)[0]).PerformClick();
                string newTypeId = ((VehicleType)vehicleTypes.SelectedItem).id;

                ((ListBox)frm.Controls.Find("lstVehicles", true)[0]).SelectedIndex = 0;
                frm.Controls.Find("txtVehicleName", true)[0].Text = "New Name";
                vehicleType.SelectedValue = newTypeId;
                ((Button)frm.Controls.Find("btnSaveVehicle", true)[0]).PerformClick();

                ((ListBox)frm.Controls.Find("lstBelmeras", true)[0]).SelectedIndex = 0;
                frm.Controls.Find("txtBelmeraName", true)[0].Text = "Rear Unit";
                ((Button)frm.Controls.Find("btnSaveBelmera", true)[0]).PerformClick();
                Assert.Equal(newTypeId, vehicleType.SelectedValue);
                frm.Close();

                DatabaseConnection db = new DatabaseConnection();
                Assert.Equal(new[] { "1 Trucks truck1_blue", newTypeId + " Reefers lorry_red" }, db.vehicleTypes_getAll().Select(t => t.id + " " + t.name + " " + t.colour));
                Vehicle vehicle = db.vehicles_getAll(true, newTypeId).Single();
                Assert.Equal("New Name", vehicle.friendlyName);
                Assert.Equal("Rear Unit", db.belmeras_getByVehicleID(vehicle.id).Single().friendlyName);

                frmMain main = new frmMain();
                main.Show();
                TreeView tree = (TreeView)main.Controls.Find("treeMain", true)[0];
                Assert.True(TestHome.WaitFor(() => tree.Nodes.Count == 2));
                Assert.Equal("Trucks (Default)", tree.Nodes[0].Text);
                Assert.Equal("LORRY01 [New Name]", tree.Nodes[1].Nodes[0].Text);
                Assert.Equal("lorry_red", tree.Nodes[1].Nodes[0].ImageKey);
                Assert.Equal("TA12345 [Rear Unit]", tree.Nodes[1].Nodes[0].Nodes[0].Text);
                main.intentional_exit = true;
                main.Close();
            }
        }
    }
}
