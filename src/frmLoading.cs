/*
 * Splash form that, once shown, prepares the database, opens frmMain and hides itself; if any of
 * that throws, it reports the error and exits the application.
 */
using System;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmLoading : Form
    {
        public frmLoading()
        {
            InitializeComponent();
        }

        private void frmLoading_Shown(object sender, EventArgs e)
        {
            try
            {
                // Lets the splash paint before the database work blocks the UI thread.
                Application.DoEvents();

                // Creates the database folder, file and tables when they are missing.
                new DatabaseConnection();

                frmMain frm = new frmMain();
                frm.Show();

                Hide();
            }
            catch
            {
                MessageBox.Show("ERROR: The database could not be prepared, error code: 100001.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
    }
}
