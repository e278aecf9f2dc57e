/*
 * Sends a user query with name and mail through Funciones.GuardaEnWeb after checking the three
 * fields in order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Envios
{
    /// <summary>
    /// Envía una consulta del usuario (nombre, correo y texto) al proveedor por el servicio web
    /// </summary>
    public partial class frmEnvioConsulta : Form
    {

        public frmEnvioConsulta()
        {
            InitializeComponent();
        }

        private void Boton_Click(object sender, EventArgs e)
        {
            string texto = Funciones.CadenaVacia();
            // The checks run in order and only the first failing one sets the message, so an empty
            // name hides a bad mail.
            if (this.Nombre._Valor == Funciones.CadenaVacia())
                texto = "Debe incluir su propio nombre";
            else if (!Funciones.Validacion.EsMail(this.Correo._Valor))
                texto = "Debe incluir direcciones de correo válidas";
            else if (this.Consulta._Valor == Funciones.CadenaVacia())
                texto = "Debe escribir su consulta";
            if (texto != Funciones.CadenaVacia())
            {
                Funciones.Pantalla.MuestraMensaje(texto);
                return;
            }
            // The arguments after the query are passed as given. The form closes only when the
            // call returns true; otherwise it stays open for another try.
            if (Funciones.GuardaEnWeb(this.Nombre._Valor, this.Correo._Valor, this.Consulta._Valor, VariablesGlobales.CodigoPrograma, "2", false))
            {
                Funciones.Pantalla.MuestraMensaje("Su consulta se ha enviado correctamente");
                this.Close();
            }
            else
            {
                Funciones.Pantalla.MuestraMensaje("No se ha podido enviar la consulta");
            }
        }
    }
}
