using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    public partial class frmMensajePregunta : Form
    {
        public string mensaje;
        public string respuesta;
        public frmMensajePregunta()
        {
        }
    }
}
