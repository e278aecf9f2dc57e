using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Splash
{
    public partial class frmSplash : Form
    {
        public Aplicacion aplicacion1 = new Aplicacion();
        public frmSplash()
        {
        }
    }
}
