/*
 * Restores a backup chosen by the user by copying it over the open data file at
 * VariablesGlobales.ArchivoBaseDatos. The browse button fills in the backup path. The restore
 * button checks that the file exists, asks for confirmation, releases pooled SQLite connections
 * and only then copies.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Controles.CopiasSeguridad
{
    /// <summary>
    /// Restaura una copia de seguridad elegida por el usuario sobre el archivo de datos abierto
    /// </summary>
    public partial class frmRestauracionCopias : Form
    {

        public frmRestauracionCopias()
        {
            InitializeComponent();
        }

        private void frmRestauracionCopias_Load(object sender, EventArgs e)
        {
            txtArchivo.Text = VariablesGlobales.ArchivoBaseDatos;
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            if (dlgAbrir.ShowDialog() == DialogResult.OK)
            {
                txtCopia.Text = dlgAbrir.FileName;
            }
        }

        private void btnRestaurar_Click(object sender, EventArgs e)
        {
            string copia = txtCopia.Text.Trim();
            // The trimmed path must name an existing file; a blank or wrong path stops here with a
            // message.
            if (!Funciones.Archivos.ExisteArchivo(copia))
            {
                Funciones.Pantalla.MuestraMensaje("Seleccione el archivo de la copia de seguridad que desea restaurar");
                return;
            }
            // Declining the yes/no prompt leaves the current data file untouched.
            if (Funciones.Pantalla.MuestraMensajeSiNo("¿Está seguro de que desea restaurar la copia de seguridad? Se sustituirán los datos actuales"))
            {
                // Las conexiones quedan en el grupo (Pooling=True) con el archivo abierto: se liberan antes de sustituirlo
                SQLiteConnection.ClearAllPools();
                // The backup is the source and the open data file is the target. Success is
                // reported only when the copy returns true.
                if (Funciones.Archivos.CopiarArchivo(copia, VariablesGlobales.ArchivoBaseDatos))
                {
                    Funciones.Pantalla.MuestraMensaje("Copia de seguridad restaurada");
                }
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
