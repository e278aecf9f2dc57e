using System.Windows.Forms;

namespace Controles.Splash
{
    public partial class Aplicacion : UserControl
    {
        public string _VersionAplicacion { get; set; }
        public string _NombreAplicacion { get; set; }
        public string _ArchivoDatos { get; set; }
    }
}
