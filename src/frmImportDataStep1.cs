/*
 * Lets the user pick a folder, lists the data files and event-log files that DataImporter finds in
 * it, and imports them one at a time, writing each outcome into the list. searchFolder fills
 * DATA_FILES and EVENT_FILES and adds list rows in that same order, data files first, so
 * btnImport_Click can use one index for both the row and the file. Import is enabled only when the
 * search found at least one file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmImportDataStep1 : Form
    {
        /// <summary>
        /// Paths found by the last search. The import loop treats rows 0 to DATA_FILES.Count - 1 as
        /// these files and the remaining rows as EVENT_FILES, so the list must not be reordered
        /// between the search and the import.
        /// </summary>
        private List<String> DATA_FILES = new List<String>();
        private List<String> EVENT_FILES = new List<String>();

        public frmImportDataStep1()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Select the folder that holds the Belmera data files";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    searchFolder(dialog.SelectedPath);
                }
            }
        }

        public void searchFolder(String folder)
        {
            DataImporter importer = new DataImporter();

            txtFolder.Text = folder;
            DATA_FILES = importer.searchDirectoryForData(folder);
            EVENT_FILES = importer.searchDirectoryForEventData(folder);

            // Clearing first keeps the rows aligned with the two lists just replaced; the third
            // column stays empty until an import writes a result into it.
            listviewFiles.Items.Clear();

            foreach (String file in DATA_FILES)
            {
                listviewFiles.Items.Add(new ListViewItem(new string[] { System.IO.Path.GetFileName(file), "Data", "" }));
            }

            foreach (String file in EVENT_FILES)
            {
                listviewFiles.Items.Add(new ListViewItem(new string[] { System.IO.Path.GetFileName(file), "Event Log", "" }));
            }

            if (listviewFiles.Items.Count == 0)
            {
                lblStatus.Text = "No data files were found in this folder.";
                btnImport.Enabled = false;
            }
            else
            {
                lblStatus.Text = listviewFiles.Items.Count + " file(s) found. Click Import to import them.";
                btnImport.Enabled = true;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                btnImport.Enabled = false;
                btnBrowse.Enabled = false;
                btnClose.Enabled = false;
                Cursor = Cursors.WaitCursor;

                DataImporter importer = new DataImporter();
                bool backup = Properties.Settings.Default.backupCSVFiles;

                // One pass covers both lists. With 3 data files and 2 event files, i runs from 0
                // to 4, i = 3 reads EVENT_FILES[0] and i = 4 reads EVENT_FILES[1].
                for (int i = 0; i < DATA_FILES.Count + EVENT_FILES.Count; i++)
                {
                    lblStatus.Text = "Importing " + listviewFiles.Items[i].Text + "...";
                    // Lets the status label repaint between files, since the import runs on the UI
                    // thread.
                    Application.DoEvents();

                    // Only the first element of the returned array is used, as the code passed to
                    // describeResult.
                    String resultCode = i < DATA_FILES.Count
                        ? importer.importDataFromFile(DATA_FILES[i], backup, false)[0]
                        : importer.importEventsDataFromFile(EVENT_FILES[i - DATA_FILES.Count], backup, false)[0];

                    listviewFiles.Items[i].SubItems[2].Text = describeResult(resultCode);
                }

                lblStatus.Text = "Import finished.";
            }
            catch
            {
                // Any exception ends the loop, so later rows keep an empty result column.
                MessageBox.Show("ERROR: Something has gone wrong, error code: 100020.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Import stays disabled here; only another searchFolder call that finds files enables
            // it again.
            btnBrowse.Enabled = true;
            btnClose.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Any code not listed, including null, is shown as a failed import.
        /// </summary>
        private static String describeResult(String resultCode)
        {
            switch (resultCode)
            {
                case "1": return "Imported";
                case "2": return "Imported, some records failed the CRC check (not valid)";
                case "3": return "Already imported";
                case "4": return "No records in the file";
                case "98": return "Not a valid data file";
                default: return "Import failed";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
