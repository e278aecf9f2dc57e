using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Envios
{
    public partial class frmEnvioConsulta : Form
    {

        public frmEnvioConsulta()
        {
        }
    }
}
