using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Activaciones
{
    public partial class frmActivacion : Form
    {
        public string nombrecortoaplicacion;
        public frmActivacion()
        {
        }
    }
}
