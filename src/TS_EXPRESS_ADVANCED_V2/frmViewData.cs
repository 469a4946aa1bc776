using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSxpress
{
    public partial class frmViewData : Form
    {
        public List<Journey> LIST_JOURNIES = null;

        public frmViewData()
        {
            InitializeComponent();
        }
    }
}
