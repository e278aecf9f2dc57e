using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Mensaje
{
    /// <summary>
    /// Aviso de que los informes necesitan el motor de informes (Report Viewer) instalado en el equipo
    /// </summary>
    public partial class frmMensajeReports : Form
    {

        public frmMensajeReports()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
