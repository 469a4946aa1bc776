using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmEventLog : Form
    {
        public string DEFAULT_VEHICLE_ID = null;
        public string DEFAULT_UNIT_ID = null;

        public frmEventLog()
        {
            InitializeComponent();
        }
    }
}
