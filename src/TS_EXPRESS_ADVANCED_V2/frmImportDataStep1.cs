using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmImportDataStep1 : Form
    {
        public frmImportDataStep1()
        {
            InitializeComponent();
        }
    }
}
