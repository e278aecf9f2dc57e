using System.Windows.Forms;

namespace Controles.Catalogo
{
    public class Catalogo2
    {
        public ImageList Lista = new ImageList();
    }
}
