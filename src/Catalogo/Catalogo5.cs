using System.Windows.Forms;

namespace Controles.Catalogo
{
    public class Catalogo5
    {
        public ImageList Lista = new ImageList();
    }
}
