using System.Windows.Forms;

namespace Controles.Catalogo
{
    public class Catalogo1
    {
        public ImageList Lista = new ImageList();
    }
}
