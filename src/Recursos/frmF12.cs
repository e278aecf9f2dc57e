using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Recursos
{
    public partial class frmF12 : Form
    {
        public bool aDatos;
        public string _CadenaSql;
        public string _CadenaConexion;
        public string columna1;
        public string columna2;
        public TablaListado Tabla = new TablaListado();
        public frmF12()
        {
        }
    }
}
