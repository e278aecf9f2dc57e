using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    /// <summary>
    /// Pide al usuario un texto; respuesta guarda lo escrito al pulsar Aceptar
    /// </summary>
    public partial class frmMensajePregunta : Form
    {
        public string mensaje;
        public string respuesta;
        public frmMensajePregunta()
        {
            InitializeComponent();
        }

        private void frmMensajePregunta_Load(object sender, EventArgs e)
        {
            lblMensaje.Text = mensaje;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            respuesta = txtRespuesta.Text;
            this.Close();
        }
    }
}
