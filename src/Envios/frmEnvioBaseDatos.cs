using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Envios
{
    public partial class frmEnvioBaseDatos : Form
    {
        public string Fichero;
        public string NombreAplicacion;
        public frmEnvioBaseDatos()
        {
        }
    }
}
