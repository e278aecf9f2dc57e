using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    public partial class frmMensajeSiNo : Form
    {
        public string mensaje;
        public bool _Respuesta;
        public frmMensajeSiNo()
        {
        }
    }
}
