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
    }
}
