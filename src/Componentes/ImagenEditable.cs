/*
 * Shows an image stored in a database field and lets the user replace or clear it through a
 * context menu. RefrescaImagen stores the row id and reads that row's field bytes into the picture
 * box. The load and remove handlers write to the same _Tabla, _Campo and id, then call
 * RefrescaImagen again so the picture shows what was saved. RefrescaImagen must run before the
 * menu is used, since the handlers rely on the stored id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Controles.Componentes
{
    /// <summary>
    /// Imagen guardada en un campo de la base de datos para el registro que indica la Entrada clave
    /// (RefrescaImagen). Permite cargarla desde un archivo o quitarla.
    /// </summary>
    [ToolboxBitmap(typeof(PictureBox))]
    public partial class ImagenEditable : UserControl
    {
        /// <summary>
        /// Row id used by every read and write; it stays 0 until RefrescaImagen sets it.
        /// </summary>
        private int id;

        [Category("_FenveVan"), DefaultValue(""), Description("Tabla en la que se guarda la imagen")]
        public string _Tabla { get; set; }

        [Category("_FenveVan"), DefaultValue(""), Description("Campo de la tabla que guarda la imagen")]
        public string _Campo { get; set; }

        public ImagenEditable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Muestra la imagen guardada para el registro indicado
        /// </summary>
        public void RefrescaImagen(int valor)
        {
            id = valor;
            imagen.Image = Funciones.Imagenes.ArrayDeBytesAImagen(Funciones.Datos.LeeCampoImagen(_Tabla, _Campo, id));
        }

        private void cargarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirImagen.FileName = Funciones.CadenaVacia();
            if (abrirImagen.ShowDialog() != DialogResult.OK || abrirImagen.FileName == Funciones.CadenaVacia())
                return;
            try
            {
                // Disposing the loaded image after its bytes are saved releases the file it was
                // read from.
                using (Image archivo = Image.FromFile(abrirImagen.FileName))
                    Funciones.Datos.GuardaCampoImagen(_Tabla, _Campo, id, Funciones.Imagenes.ImagenaAArrayDeBytes(archivo));
            }
            catch (Exception ex)
            {
                Funciones.Log.InsertarError("ImagenEditable.Cargar", ex.Message);
                Funciones.Pantalla.MuestraMensaje("No se ha podido cargar la imagen");
            }
            // This refresh also runs after a failed load, so the picture goes back to the stored
            // value.
            RefrescaImagen(id);
        }

        private void quitarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Funciones.Datos.BorraCampoImagen(_Tabla, _Campo, id);
            RefrescaImagen(id);
        }
    }
}
