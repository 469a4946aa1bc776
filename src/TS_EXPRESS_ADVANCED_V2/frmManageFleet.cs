using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmManageFleet : Form
    {
        public frmManageFleet()
        {
            InitializeComponent();
        }
    }
}
