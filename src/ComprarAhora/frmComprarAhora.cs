using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.ComprarAhora
{
    public partial class frmComprarAhora : Form
    {
        public string Limitacion;
        public frmComprarAhora()
        {
        }
    }
}
