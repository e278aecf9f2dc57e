using System.Windows.Forms;

namespace Controles
{
    /// <summary>
    /// Solapas de las pantallas de datos: las páginas llamadas tabPageN llevan las entradas que enlaza Datos
    /// </summary>
    public partial class Solapa : TabControl
    {
        public NavegadorDatos _Navegador { get; set; }

        public Solapa()
        {
            InitializeComponent();
        }
    }
}
