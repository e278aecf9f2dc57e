using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.PrimerUso
{
    public partial class frmPrimerUso : Form
    {

        public frmPrimerUso()
        {
        }
    }
}
