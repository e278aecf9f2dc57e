using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.PrimerUso
{
    /// <summary>
    /// Pantalla del primer uso: pide el correo electrónico del usuario y lo guarda en PARAMETROS.MAIL
    /// </summary>
    public partial class frmPrimerUso : Form
    {

        public frmPrimerUso()
        {
            InitializeComponent();
        }

        private void botonAceptar___AlPulsar(object sender, EventArgs e)
        {
            string mail = txtMail.Text.Trim();
            if (!Funciones.Validacion.EsMail(mail))
            {
                Funciones.Pantalla.MuestraMensaje("Introduzca un correo electrónico válido");
                return;
            }
            Funciones.Datos.InsertaParametro("MAIL", mail);
            this.Close();
        }
    }
}
