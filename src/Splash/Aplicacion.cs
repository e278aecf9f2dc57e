using System.Windows.Forms;

namespace Controles.Splash
{
    /// <summary>
    /// Datos de la aplicación que se muestran en la pantalla de presentación
    /// </summary>
    public partial class Aplicacion : UserControl
    {
        public Aplicacion()
        {
            InitializeComponent();
        }

        public string _NombreAplicacion
        {
            get { return lblNombre.Text; }
            set { lblNombre.Text = value; }
        }

        public string _VersionAplicacion
        {
            get { return lblVersion.Text; }
            set { lblVersion.Text = value; }
        }

        public string _ArchivoDatos
        {
            get { return lblArchivo.Text; }
            set { lblArchivo.Text = value; }
        }
    }
}
