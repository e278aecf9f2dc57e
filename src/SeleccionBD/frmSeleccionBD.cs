using System;
using System.Windows.Forms;
using Controles;

namespace Controles.SeleccionBD
{
    /// <summary>
    /// Formulario para elegir la base de datos en tiempo de ejecución
    /// </summary>
    public partial class frmSeleccionBD : Form
    {
        /// <summary>
        /// Nombre del fichero correspondiente a la base de datos que se accederá
        /// </summary>
        public string nombrefichero = Funciones.CadenaVacia();

        public frmSeleccionBD()
        {
            InitializeComponent();
        }

        private void frmPrimerUso_Load(object sender, EventArgs e)
        {
            Application.DoEvents();

            // If the DATOS folder is missing, no file is listed.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Funciones.Archivos.DirectorioAplicacion() + @"DATOS");
            System.IO.FileInfo[] finfo = di.Exists ? di.GetFiles("*.DAT") : new System.IO.FileInfo[0];
            Application.DoEvents();

            string fich;
            foreach (System.IO.FileInfo fi in finfo)
            {
                Application.DoEvents();
                try
                {
                    // The name is uppercased before ".DAT" is removed, so any extension case
                    // matches. For example, "Ventas.dat" becomes "VENTAS".
                    fich = Funciones.AMayusculas(fi.Name);
                    this.Desplegable.Items.Add(fich.Replace(".DAT", ""));
                }
                catch (Exception ex)
                {
                    // A file that fails is logged and skipped; the others are still listed.
                    Funciones.Log.InsertarError("frmSeleccionBD.frmPrimerUso_Load", ex.Message);
                }
            }
            if (this.Desplegable.Items.Count > 0)
            {
                this.Desplegable.SelectedIndex = 0;
            }
        }

        private void boton2___AlPulsar(object sender, EventArgs e)
        {
            // With an empty list, the button does nothing, the form stays open and nombrefichero
            // keeps its initial value.
            if (this.Desplegable.Items.Count > 0)
            {
                nombrefichero = Funciones.AMayusculas(Convert.ToString(Desplegable.SelectedItem));
                this.Close();
            }
        }
    }
}
