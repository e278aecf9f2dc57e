using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.CopiasSeguridad
{
    public partial class frmCopiasSeguridad : Form
    {

        public frmCopiasSeguridad()
        {
        }
    }
}
