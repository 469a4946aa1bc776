/*
 * Edits the friendly names of vehicles and Belmeras and the name and colour of vehicle types,
 * saving each change through DatabaseConnection. Load fills the colour choices from the keys of
 * GlobalFunctions.generateImageList and then calls loadLists, which rebinds all four list controls
 * from the database. Picking a row copies its values into that group's editors. Each Save or Add
 * button writes those values back and calls loadLists again, so the lists show what was stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmManageFleet : Form
    {
        public frmManageFleet()
        {
            InitializeComponent();
        }

        private void frmManageFleet_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (string key in GlobalFunctions.generateImageList().Images.Keys)
                {
                    // The "belmera" image key is skipped so it cannot be chosen as a vehicle type
                    // colour.
                    if (key != "belmera")
                    {
                        cmbVehicleTypeColour.Items.Add(key);
                    }
                }

                // Must follow the colour loop: binding the lists can select their first rows, and
                // the vehicle type handler looks up that row's colour among these items.
                loadLists();
            }
            catch
            {
                MessageBox.Show("ERROR: The fleet could not be loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void loadLists()
        {
            // The indexes are read before rebinding, because assigning a new DataSource resets
            // each selection.
            int vehicleIndex = lstVehicles.SelectedIndex;
            int belmeraIndex = lstBelmeras.SelectedIndex;
            int vehicleTypeIndex = lstVehicleTypes.SelectedIndex;

            DatabaseConnection db = new DatabaseConnection();

            // The two controls get separate getAll calls. If both were bound to one list object,
            // they would share a current position through the form's BindingContext, and selecting
            // a type in one would move the other.
            cmbVehicleType.DataSource = db.vehicleTypes_getAll();
            lstVehicleTypes.DataSource = db.vehicleTypes_getAll();
            lstVehicles.DataSource = db.vehicles_getAll(false, null);
            lstBelmeras.DataSource = db.belmeras_getAll();

            // Nothing is deleted, so the selected rows are still there.
            if (vehicleIndex >= 0)
            {
                // Setting the index raises SelectedIndexChanged, which refills the editors from
                // the reloaded row.
                lstVehicles.SelectedIndex = vehicleIndex;
            }

            if (belmeraIndex >= 0)
            {
                lstBelmeras.SelectedIndex = belmeraIndex;
            }

            if (vehicleTypeIndex >= 0)
            {
                lstVehicleTypes.SelectedIndex = vehicleTypeIndex;
            }
        }

        private void lstVehicles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // as yields null when nothing is selected, and the editors then keep their text.
            Vehicle vehicle = lstVehicles.SelectedItem as Vehicle;

            if (vehicle != null)
            {
                txtVehicleName.Text = vehicle.friendlyName;
                // Matched against the id ValueMember of the vehicle types bound to cmbVehicleType.
                cmbVehicleType.SelectedValue = vehicle.vehicleTypeID;
            }
        }

        private void lstBelmeras_SelectedIndexChanged(object sender, EventArgs e)
        {
            Belmera belmera = lstBelmeras.SelectedItem as Belmera;

            if (belmera != null)
            {
                txtBelmeraName.Text = belmera.friendlyName;
            }
        }

        private void lstVehicleTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            VehicleType vehicleType = lstVehicleTypes.SelectedItem as VehicleType;

            if (vehicleType != null)
            {
                txtVehicleTypeName.Text = vehicleType.name;
                cmbVehicleTypeColour.SelectedItem = vehicleType.colour;
            }
        }

        private void btnSaveVehicle_Click(object sender, EventArgs e)
        {
            Vehicle vehicle = lstVehicles.SelectedItem as Vehicle;

            // Save does nothing until a vehicle is picked in the list.
            if (vehicle == null)
            {
                return;
            }

            try
            {
                // The selected type id is read back as a string; with no type selected, the cast
                // passes null.
                new DatabaseConnection().vehicles_update(vehicle.id, txtVehicleName.Text, (string)cmbVehicleType.SelectedValue);
                loadLists();
            }
            catch
            {
                MessageBox.Show("ERROR: The vehicle could not be saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSaveBelmera_Click(object sender, EventArgs e)
        {
            Belmera belmera = lstBelmeras.SelectedItem as Belmera;

            if (belmera == null)
            {
                return;
            }

            try
            {
                new DatabaseConnection().belmeras_update(belmera.id, txtBelmeraName.Text);
                loadLists();
            }
            catch
            {
                MessageBox.Show("ERROR: The Belmera could not be saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAddVehicleType_Click(object sender, EventArgs e)
        {
            try
            {
                // With no colour chosen, null is passed as the colour.
                new DatabaseConnection().vehicleTypes_insertNew(txtVehicleTypeName.Text, (string)cmbVehicleTypeColour.SelectedItem);
                loadLists();
                // Selecting the last row shows the new type only when vehicleTypes_getAll returns
                // it last. This replaces the index that loadLists restored.
                lstVehicleTypes.SelectedIndex = lstVehicleTypes.Items.Count - 1;
            }
            catch
            {
                MessageBox.Show("ERROR: The vehicle type could not be added.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSaveVehicleType_Click(object sender, EventArgs e)
        {
            VehicleType vehicleType = lstVehicleTypes.SelectedItem as VehicleType;

            if (vehicleType == null)
            {
                return;
            }

            try
            {
                new DatabaseConnection().vehicleTypes_update(vehicleType.id, txtVehicleTypeName.Text, (string)cmbVehicleTypeColour.SelectedItem);
                loadLists();
            }
            catch
            {
                MessageBox.Show("ERROR: The vehicle type could not be saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
