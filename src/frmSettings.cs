/*
 * Lets the user edit stored settings: a CSV backup flag, temperature units, the default data view
 * and eight series colours. Load fills each control from Settings.Default, and Save writes them
 * back. Unit and view are stored 1-based while combo indices are 0-based, so Load subtracts one
 * and Save adds it back (Fahrenheit: stored 2, index 1). Chosen colours live only in the buttons'
 * BackColor until Save, and Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using TSxpress.Properties;

namespace TSxpress
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Array position ties each button to its setting: index i maps to "seriesColour" + (i +
        /// 1), so index 0 is seriesColour1.
        /// </summary>
        private Button[] seriesColourButtons()
        {
            return new Button[] { btnSeriesColour1, btnSeriesColour2, btnSeriesColour3, btnSeriesColour4, btnSeriesColour5, btnSeriesColour6, btnSeriesColour7, btnSeriesColour8 };
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            chbBackupCSVFiles.Checked = Settings.Default.backupCSVFiles;
            cmbTemperatureUnits.SelectedIndex = Settings.Default.temperatureUnits - 1; // 1 Celsius, 2 Fahrenheit
            cmbOpenDataView.SelectedIndex = Settings.Default.openDataView - 1; // 1 Graph, 2 Table, 3 Summary

            Button[] buttons = seriesColourButtons();
            for (int i = 0; i < buttons.Length; i++)
            {
                // Each seriesColourN setting must hold an int ARGB value, or this cast throws.
                buttons[i].BackColor = Color.FromArgb((int)Settings.Default["seriesColour" + (i + 1)]);
            }
        }

        private void btnSeriesColour_Click(object sender, EventArgs e)
        {
            // All colour buttons share this handler, and sender tells which one was clicked.
            Button btn = (Button)sender;

            colorDialog1.Color = btn.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog keeps the old colour.
                btn.BackColor = colorDialog1.Color;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.backupCSVFiles = chbBackupCSVFiles.Checked;
                Settings.Default.temperatureUnits = cmbTemperatureUnits.SelectedIndex + 1;
                Settings.Default.openDataView = cmbOpenDataView.SelectedIndex + 1;

                Button[] buttons = seriesColourButtons();
                for (int i = 0; i < buttons.Length; i++)
                {
                    Settings.Default["seriesColour" + (i + 1)] = buttons[i].BackColor.ToArgb();
                }

                // Mono's settings provider saves a setting still at its default as an empty value, so every setting is assigned before saving.
                foreach (SettingsProperty property in Settings.Default.Properties)
                {
                    Settings.Default[property.Name] = Settings.Default[property.Name];
                }

                Settings.Default.Save();
                // Close runs only if Save succeeds, so on failure the form stays open with the
                // user's edits.
                Close();
            }
            catch
            {
                MessageBox.Show("ERROR: The settings could not be saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
