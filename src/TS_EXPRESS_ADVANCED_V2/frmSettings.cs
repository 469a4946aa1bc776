using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }
    }
}
