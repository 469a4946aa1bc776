/*
 * Lists event records in a grid, filtered by the vehicle and Belmera IDs held in the two public
 * fields; null in either field means no filter on it and shows as "All" in the title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmEventLog : Form
    {
        /// <summary>
        /// Set these before the form is shown, since Load reads them once and later changes do not
        /// reload the list.
        /// </summary>
        public string DEFAULT_VEHICLE_ID = null;
        public string DEFAULT_UNIT_ID = null;

        public frmEventLog()
        {
            InitializeComponent();
        }

        private void frmEventLog_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Event Log - Vehicle: " + (DEFAULT_VEHICLE_ID ?? "All") + ", Belmera: " + (DEFAULT_UNIT_ID ?? "All");

            listviewEvents.BeginUpdate();
            try
            {
                DatabaseConnection db = new DatabaseConnection();

                // Each record becomes one row in the designer's column order, with crc_valid of 1
                // shown as Yes and any other value as No.
                foreach (EventLogRecord record in db.eventRecords_getAll(DEFAULT_VEHICLE_ID, DEFAULT_UNIT_ID))
                {
                    listviewEvents.Items.Add(new ListViewItem(new string[] {
                        record.event_date,
                        record.event_time,
                        record.event_type,
                        record.event_info_1,
                        record.event_info_2,
                        record.event_info_3,
                        record.event_info_4,
                        record.crc_valid == 1 ? "Yes" : "No" }));
                }
            }
            catch
            {
                MessageBox.Show("ERROR: The event log could not be loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // EndUpdate runs after the catch, so drawing resumes even when loading fails; rows
            // added before a failure stay listed.
            listviewEvents.EndUpdate();
        }
    }
}
