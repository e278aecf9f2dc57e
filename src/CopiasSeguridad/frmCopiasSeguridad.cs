/*
 * Copies the open data file to a folder or file path chosen by the user. The data file path is
 * read from VariablesGlobales.ArchivoBaseDatos on load and again on each copy. The browse button
 * proposes a timestamped name from NombreCopia. The copy button turns a folder into that same kind
 * of name before calling Funciones.Archivos.CopiarArchivo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Controles.CopiasSeguridad
{
    /// <summary>
    /// Realiza una copia de seguridad del archivo de datos abierto en la carpeta o el archivo que elija el usuario
    /// </summary>
    public partial class frmCopiasSeguridad : Form
    {

        public frmCopiasSeguridad()
        {
            InitializeComponent();
        }

        private void frmCopiasSeguridad_Load(object sender, EventArgs e)
        {
            txtArchivo.Text = VariablesGlobales.ArchivoBaseDatos;
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            // The proposed name is rebuilt on every browse, so its timestamp is the moment the
            // dialog opens.
            dlgGuardar.FileName = NombreCopia();
            // Cancelling the dialog keeps whatever destination was already typed.
            if (dlgGuardar.ShowDialog() == DialogResult.OK)
            {
                txtDestino.Text = dlgGuardar.FileName;
            }
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            string destino = txtDestino.Text.Trim();
            // A blank destination, after trimming, stops here before any copy is tried.
            if (destino == Funciones.CadenaVacia())
            {
                Funciones.Pantalla.MuestraMensaje("Indique la carpeta o el archivo donde guardar la copia de seguridad");
                return;
            }
            // An existing folder gets a fresh NombreCopia name inside it; any other text is used
            // as the target file path exactly as typed.
            if (Funciones.Archivos.ExisteDirectorio(destino))
            {
                destino = Path.Combine(destino, NombreCopia());
            }
            // Success is reported only when CopiarArchivo returns true; on false nothing more is
            // shown here.
            if (Funciones.Archivos.CopiarArchivo(VariablesGlobales.ArchivoBaseDatos, destino))
            {
                Funciones.Pantalla.MuestraMensaje(Funciones.Concatenar("Copia de seguridad realizada en ", destino));
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nombre propuesto para la copia: el del archivo de datos con la fecha y la hora
        /// </summary>
        private static string NombreCopia()
        {
            string archivo = VariablesGlobales.ArchivoBaseDatos;
            // Keeps the text after the last '\\' or '/', or the whole path when there is none
            // because -1 + 1 is 0. It then replaces every '.DAT' with CadenaVacia, matching case,
            // so a '.dat' ending is kept.
            string nombre = archivo.Substring(archivo.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".DAT", Funciones.CadenaVacia());
            // The yyyyMMdd_HHmmss stamp gives eight date digits and six time digits, so copies
            // made in different seconds get different names.
            return Funciones.Concatenar(nombre, "_", DateTime.Now.ToString("yyyyMMdd_HHmmss"), ".BAK");
        }
    }
}
