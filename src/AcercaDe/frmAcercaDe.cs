/*
 * Fills the about box when the form loads: the program name, version and operating system from the
 * application helpers, and the global database file path. The accept button closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.AcercaDe
{
    /// <summary>
    /// Nombre, versión, archivo de datos y sistema operativo del programa en ejecución
    /// </summary>
    public partial class frmAcercaDe : Form
    {

        public frmAcercaDe()
        {
            InitializeComponent();
        }

        private void frmAcercaDe_Load(object sender, EventArgs e)
        {
            lblNombre.Text = Funciones.Aplicacion.NombreAplicacion();
            lblVersion.Text = Funciones.Concatenar("Versión ", Funciones.Aplicacion.NumeroVersion());
            // The path is read from VariablesGlobales at load time, so it shows whichever file was
            // set before this form opened.
            lblArchivo.Text = Funciones.Concatenar("Archivo de datos: ", VariablesGlobales.ArchivoBaseDatos);
            lblSistema.Text = Funciones.Concatenar("Sistema operativo: ", Funciones.Aplicacion.SistemaOperativo());
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
