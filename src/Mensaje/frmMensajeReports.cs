using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    public partial class frmMensajeReports : Form
    {

        public frmMensajeReports()
        {
        }
    }
}
