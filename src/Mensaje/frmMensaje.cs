using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    /// <summary>
    /// Mensaje al usuario con un botón Aceptar y una imagen opcional
    /// </summary>
    public partial class frmMensaje : Form
    {
        public string mensaje;
        public frmMensaje()
        {
            InitializeComponent();
        }

        private void frmMensaje_Load(object sender, EventArgs e)
        {
            lblMensaje.Text = mensaje;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
