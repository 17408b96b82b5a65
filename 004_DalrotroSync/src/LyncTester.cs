using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    public partial class LyncTester : Form
    {
        public LyncTester()
        {
            InitializeComponent();
        }

    }
}
