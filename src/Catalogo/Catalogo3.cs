using System.Windows.Forms;

namespace Controles.Catalogo
{
    public class Catalogo3
    {
        public ImageList Lista = new ImageList();
    }
}
