using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.AcercaDe
{
    public partial class frmAcercaDe : Form
    {

        public frmAcercaDe()
        {
        }
    }
}
