using System.Windows.Forms;

namespace Controles.Catalogo
{
    public class Catalogo4
    {
        public ImageList Lista = new ImageList();
    }
}
