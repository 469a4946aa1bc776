/*
 * Fills the About dialog when it loads: the product name from the application, the version from
 * this assembly and the link text from user settings replace the designer placeholders. Clicking
 * the link opens the privacy policy address held in settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TSxpress.Properties;

namespace TSxpress
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version;
            linkPrivacyPolicy.Text = Settings.Default.privacyPolicyText;
        }

        private void linkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // If starting the address throws for any reason, the catch below shows the address
                // so the user can open it by hand.
                System.Diagnostics.Process.Start(Settings.Default.privacyPolicyURL);
            }
            catch
            {
                MessageBox.Show("ERROR: The privacy policy could not be opened, please visit " + Settings.Default.privacyPolicyURL, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
