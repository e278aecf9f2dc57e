/*
 * Shows the ERRORES table in a read-only grid above input fields bound to its ID, ASUNTO, FECHA,
 * HORA and MENSAJE columns. The designer links datos1 to the grid, the form and the navigation
 * bar, and the Load handler then calls datos1._cargadatos.
 */
using System;
using System.Windows.Forms;
using Controles;

namespace Controles.Pantallas
{
    public partial class frmErrores : Form
    {
        //---------------------------------------------------------------------


        //---------------------------------------------------------------------
        public frmErrores()
        {
            // InitializeComponent creates and links the controls and hooks frmErrores_Load, so it
            // must run before datos1 is used.
            InitializeComponent();
        }
        //---------------------------------------------------------------------
        private void frmErrores_Load(object sender, EventArgs e)
        {

            // Called on Load, after the designer has set datos1's table name, key column and grid.
            datos1._cargadatos();

        }
        //---------------------------------------------------------------------
        private void navegadorDatos1___AntesDeActualizarMaestro(object sender, EventArgs e)
        {

        }
        //---------------------------------------------------------------------
        private void navegadorDatos1___AntesDeBorrarMaestro(object sender, EventArgs e)
        {

        }
        //---------------------------------------------------------------------

        private void entrada1___DespuesDeCargar(object sender, EventArgs e)
        {

        }
        //---------------------------------------------------------------------
    }
}
