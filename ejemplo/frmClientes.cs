using System;
using System.Windows.Forms;

namespace Ejemplo
{
    /// <summary>
    /// Pantalla de datos del programa: clientes (maestro) con sus visitas (detalle)
    /// </summary>
    public partial class frmClientes : Form
    {
        public frmClientes()
        {
            InitializeComponent();
        }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            datos1._cargadatos();
        }
    }
}
