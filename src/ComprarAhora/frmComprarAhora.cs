using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.ComprarAhora
{
    /// <summary>
    /// Avisa de que el programa es una versión de demostración, con la limitación alcanzada (si la hay) y el precio,
    /// y abre la página de compra. El pago se hace fuera del programa.
    /// </summary>
    public partial class frmComprarAhora : Form
    {
        public string Limitacion;
        public frmComprarAhora()
        {
            InitializeComponent();
        }

        private void frmComprarAhora_Load(object sender, EventArgs e)
        {
            if (!Funciones.EsNulooVacio(Limitacion))
            {
                lblLimitacion.Text = Limitacion;
            }
            double precio = Funciones.DevuelvePrecioAplicacion(VariablesGlobales.CodigoPrograma);
            if (precio > 0)
            {
                lblPrecio.Text = Funciones.Concatenar("Precio: ", Funciones.Valoraciones.FormatoImporte(precio, true), " €");
            }
            else
            {
                lblPrecio.Text = "Consulte el precio en la página de compra";
            }
        }

        private void btnComprar_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.fenvevan.com");
            }
            catch (Exception ex)
            {
                Funciones.Log.InsertarError("frmComprarAhora.btnComprar_Click", ex.Message);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
