/*
 * Lets the user back up, restore or wipe the database: each button handler gathers a folder, a
 * file or a confirmation, calls the matching public method and reports its true or false result in
 * a message box. The three public methods each create a fresh DataBackupRestore and return its
 * result, so they keep no state between calls and can be used without the dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmBackupRestore : Form
    {
        public frmBackupRestore()
        {
            InitializeComponent();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Select the folder to save the backup in.";

                // Cancelling the folder dialog returns before any backup is attempted, so no
                // message is shown.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (backup(dialog.SelectedPath))
                {
                    MessageBox.Show("Backup complete.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("ERROR: The database could not be backed up.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter only offers .tsbckup files; the chosen path goes to restore
                // unchanged.
                dialog.Filter = "TSxpress Backup (*.tsbckup)|*.tsbckup";

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Confirmation comes after a file is picked, and the default button is No, so
                // pressing Enter cancels the restore.
                if (MessageBox.Show("Restoring this backup replaces all the current data. Continue?", "Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }

                if (restore(dialog.FileName))
                {
                    MessageBox.Show("Restore complete.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("ERROR: The backup could not be restored.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnWipe_Click(object sender, EventArgs e)
        {
            // No is again the default; any answer other than Yes returns with the database
            // untouched.
            if (MessageBox.Show("Wiping the database removes all vehicles, Belmera devices and journeys. Continue?", "Wipe", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            if (wipe())
            {
                MessageBox.Show("Database wiped.", "Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("ERROR: The database could not be wiped.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Success or failure is known only from the returned boolean; the click handler turns
        /// false into an error message.
        /// </summary>
        public bool backup(string folder)
        {
            return new DataBackupRestore().BackupEntireDatabase(folder);
        }

        public bool restore(string file)
        {
            return new DataBackupRestore().RestoreEntireDatabase(file);
        }

        public bool wipe()
        {
            return new DataBackupRestore().WipeEntireDatabase();
        }
    }
}
