using System.Windows.Forms;

namespace Controles
{
    public class Solapa : TabControl
    {
        public NavegadorDatos _Navegador { get; set; }
    }
}
