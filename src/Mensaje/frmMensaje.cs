using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    public partial class frmMensaje : Form
    {
        public string mensaje;
        public PictureBox pictureBox1 = new PictureBox();
        public frmMensaje()
        {
        }
    }
}
