/*
 * Sends the open data file to the provider through ServicioWebFenveVan, along with the sender's
 * mail and a comment. The caller sets Fichero and NombreAplicacion before the form loads. The send
 * button checks the mail, reads the whole file into memory and uploads it, and the form closes
 * only on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Controles.ServicioWeb;

namespace Controles.Envios
{
    /// <summary>
    /// Envía el archivo de datos abierto al proveedor por el servicio web, con el correo del remitente y un comentario
    /// </summary>
    public partial class frmEnvioBaseDatos : Form
    {
        /// <summary>
        /// Path of the file to send. It is read at Load and again on every send, so it must be set
        /// before the form is shown.
        /// </summary>
        public string Fichero;
        public string NombreAplicacion;
        public frmEnvioBaseDatos()
        {
            InitializeComponent();
        }

        private void frmEnvioBaseDatos_Load(object sender, EventArgs e)
        {
            this.Archivo.Text = "Archivo: " + this.Fichero;
        }

        private void Boton_Click(object sender, EventArgs e)
        {
            if (!Funciones.Validacion.EsMail(this.Correo._Valor))
            {
                Funciones.Pantalla.MuestraMensaje("Debe incluir direcciones de correo válidas");
                return;
            }
            try
            {
                MemoryStream contenido = new MemoryStream();
                // FileShare.ReadWrite lets the read succeed while other handles still hold the
                // file open for writing.
                using (FileStream archivo = new FileStream(this.Fichero, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    archivo.CopyTo(contenido);
                }
                ServicioWebFenveVan servicio = new ServicioWebFenveVan();
                // The name sent is the part of Fichero after its last '\\' or '/'; ToArray hands
                // over the full buffered content.
                servicio.EnviarBaseDatos(this.NombreAplicacion, this.Correo._Valor, this.Comentario._Valor, this.Fichero.Substring(this.Fichero.LastIndexOfAny(new char[] { '\\', '/' }) + 1), contenido.ToArray());
                Funciones.Pantalla.MuestraMensaje("La base de datos se ha enviado correctamente");
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure, from opening the file to the web call, is logged under this key and
                // the form stays open.
                Funciones.Log.InsertarError("frmEnvioBaseDatos.Enviar", ex.Message);
                Funciones.Pantalla.MuestraMensaje("No se ha podido enviar la base de datos");
            }
        }
    }
}
