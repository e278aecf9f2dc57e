using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controles.Objetos;

namespace Controles.Informacion
{
    /// <summary>
    /// Tablas de la base de datos con su número de registros, y el archivo de datos
    /// </summary>
    public partial class frmInformacionBD : Form
    {

        public frmInformacionBD()
        {
            InitializeComponent();
        }

        private void frmInformacionBD_Load(object sender, EventArgs e)
        {
            lblArchivo.Text = Funciones.Concatenar("Archivo de datos: ", VariablesGlobales.ArchivoBaseDatos);
            foreach (Tabla tabla in Funciones.Aplicacion.ObtieneInfo())
            {
                lstTablas.Items.Add(new ListViewItem(new string[] { tabla.Nombre, Convert.ToString(tabla.NumeroRegistros) }));
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
