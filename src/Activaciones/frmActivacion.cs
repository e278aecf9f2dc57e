using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Activaciones
{
    /// <summary>
    /// Activación de la aplicación con la clave recibida al comprarla. La clave se comprueba igual que en
    /// Funciones.Aplicacion.EsDemo; solo una clave válida se guarda en PARAMETROS.CLAVEACTIVACION.
    /// </summary>
    public partial class frmActivacion : Form
    {
        public string nombrecortoaplicacion;
        public frmActivacion()
        {
            InitializeComponent();
        }

        private void btnActivar_Click(object sender, EventArgs e)
        {
            string clave = txtClave.Text.Trim();
            if (!Funciones.Encriptacion.ComparaContrasena(nombrecortoaplicacion, clave))
            {
                Funciones.Pantalla.MuestraMensaje("La clave de activación no es correcta");
                return;
            }
            Funciones.Datos.AsignarCampo("PARAMETROS", "1", "CLAVEACTIVACION", clave);
            VariablesGlobales.EsDemo = Funciones.Aplicacion.EsDemo();
            Funciones.Pantalla.MuestraMensaje("Aplicación activada. Gracias por su compra");
            this.Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
