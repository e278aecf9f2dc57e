using System.Windows.Forms;

namespace Controles.Componentes
{
    public class ImagenEditable : UserControl
    {
        public void RefrescaImagen(int valor) { }
    }
}
