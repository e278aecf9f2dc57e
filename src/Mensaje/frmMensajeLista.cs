/*
 * Shows a message label above a list box of lines. The caller sets mensaje and listaMensajes
 * before the form loads, the Load handler copies both into the controls, and Aceptar closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    /// <summary>
    /// Mensaje al usuario seguido de la lista de mensajes recibida
    /// </summary>
    public partial class frmMensajeLista : Form
    {
        public string mensaje;
        public List<string> listaMensajes;
        public frmMensajeLista()
        {
            InitializeComponent();
        }

        private void frmMensajeLista_Load(object sender, EventArgs e)
        {
            lblMensaje.Text = mensaje;
            // A null list leaves the list box empty instead of throwing.
            if (listaMensajes != null)
            {
                foreach (string linea in listaMensajes)
                {
                    lstMensajes.Items.Add(linea);
                }
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
