using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    public partial class frmMensajeLista : Form
    {
        public string mensaje;
        public List<string> listaMensajes;
        public frmMensajeLista()
        {
        }
    }
}
