using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Informacion
{
    public partial class frmInformacionBD : Form
    {

        public frmInformacionBD()
        {
        }
    }
}
