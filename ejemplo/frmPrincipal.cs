using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controles;
using Controles.Objetos;

namespace Ejemplo
{
    /// <summary>
    /// Ventana principal (MDI): la pantalla de datos del programa, los usuarios, el registro de operaciones, los listados y el menú de ayuda de la librería
    /// </summary>
    public partial class frmPrincipal : Form
    {
        public frmPrincipal()
        {
            InitializeComponent();
            this.Text = Funciones.Concatenar(VariablesGlobales.NombreAplicacion, " - ", VariablesGlobales.ArchivoBaseDatos);
            CreaMenuAyuda();
        }

        /// <summary>
        /// Construye el menú de ayuda con los nodos de la librería; cada opción llama a Procesos.RealizaProceso
        /// </summary>
        private void CreaMenuAyuda()
        {
            Dictionary<int, ToolStripMenuItem> nodos = new Dictionary<int, ToolStripMenuItem>();
            foreach (NodoMenu nodo in Funciones.Procesos.DevuelveUltimoMenu())
            {
                if (nodo.Padre == 0)
                {
                    nodos[nodo.Codigo] = new ToolStripMenuItem(nodo.TituloMenu);
                    menuPrincipal.Items.Add(nodos[nodo.Codigo]);
                }
                else if (nodo.TituloMenu == "-")
                {
                    nodos[nodo.Padre].DropDownItems.Add(new ToolStripSeparator());
                }
                else
                {
                    int proceso = Convert.ToInt32(nodo.Ficha);
                    nodos[nodo.Padre].DropDownItems.Add(nodo.TituloMenu, null, (s, e) => Funciones.Procesos.RealizaProceso(proceso, this));
                }
            }
        }

        private void menuClientes_Click(object sender, EventArgs e)
        {
            new frmClientes { MdiParent = this }.Show();
        }

        private void menuUsuarios_Click(object sender, EventArgs e)
        {
            Controles.Usuarios.frmGestionUsuario usuarios = new Controles.Usuarios.frmGestionUsuario();
            usuarios.cadenaConexion = VariablesGlobales.CadenaConexion;
            usuarios.MdiParent = this;
            usuarios.Show();
        }

        private void menuRecomendar_Click(object sender, EventArgs e)
        {
            new Controles.Envios.frmRecomendarAmigo { MdiParent = this }.Show();
        }

        private void menuRegistro_Click(object sender, EventArgs e)
        {
            Funciones.Procesos.RealizaProceso(1005, this);
        }

        private void menuListadoProvincias_Click(object sender, EventArgs e)
        {
            Funciones.Informes.AbreInformeMSGenerico("PROVINCIAS", "LISTADO DE PROVINCIAS");
        }

        private void menuListadoClientes_Click(object sender, EventArgs e)
        {
            List<oGenerico> clientes = new List<oGenerico>();
            foreach (string id in Funciones.Datos.ValoresConsulta("SELECT ID FROM CLIENTES ORDER BY ID"))
            {
                clientes.Add(new oGenerico { Id = Convert.ToInt32(id), Nombre = Funciones.Datos.ValorCampo("CLIENTES", id, "NOMBRE") });
            }
            Funciones.Informes.AbreInformeMS(clientes, 1, Funciones.CadenaVacia(), new Dictionary<string, string>());
        }
    }
}
