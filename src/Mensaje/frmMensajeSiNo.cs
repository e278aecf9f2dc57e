/*
 * Asks a yes/no question. The caller sets mensaje before the form loads and reads _Respuesta after
 * it closes; Sí sets it to true and No sets it to false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    /// <summary>
    /// Pregunta al usuario con los botones Sí y No; _Respuesta guarda lo elegido
    /// </summary>
    public partial class frmMensajeSiNo : Form
    {
        public string mensaje;
        /// <summary>
        /// Defaults to false, so closing the form any other way reads as No.
        /// </summary>
        public bool _Respuesta;
        public frmMensajeSiNo()
        {
            InitializeComponent();
        }

        private void frmMensajeSiNo_Load(object sender, EventArgs e)
        {
            lblMensaje.Text = mensaje;
        }

        private void btnSi_Click(object sender, EventArgs e)
        {
            _Respuesta = true;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            _Respuesta = false;
            this.Close();
        }
    }
}
