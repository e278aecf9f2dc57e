using System.Windows.Forms;

namespace Controles.Catalogo
{
    /// <summary>
    /// Catálogo de imágenes (códigos 751 a 1000 de Pantalla.CargaImagen); sin dibujos propios, cada imagen es el marcador en blanco
    /// </summary>
    public class Catalogo4
    {
        public ImageList Lista = new ImageList();

        public Catalogo4()
        {
            Lista.ColorDepth = ColorDepth.Depth32Bit;
            Lista.ImageSize = new System.Drawing.Size(32, 32);
            System.Drawing.Image blanco = Properties.Resources.blanco32;
            for (int i = 0; i < 250; i++)
            {
                Lista.Images.Add(blanco);
            }
        }
    }
}
