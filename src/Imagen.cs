namespace Controles
{
    /// <summary>
    /// Imágenes de los tipos de mensaje, tomadas del catálogo de Pantalla.CargaImagen
    /// </summary>
    public class Imagen
    {
        /// <summary>
        /// Tipos de imagen: sus valores son los códigos 0 a -6 de Pantalla.CargaImagen
        /// </summary>
        public enum Tipo
        {
            IMAGENENBLANCO = 0,
            TODOS = -1,
            INTERROGACION = -2,
            MENUS = -3,
            OFERTAS = -4,
            ESTADISTICAS = -5,
            ENBLANCO = -6
        }

        public System.Drawing.Image DevuelveImagen(Tipo tipo)
        {
            return Funciones.Pantalla.CargaImagen((int)tipo);
        }
    }
}
