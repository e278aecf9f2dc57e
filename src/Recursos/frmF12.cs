using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Controles.Recursos
{
    /// <summary>
    /// Selector de valores de EntradaConsulta (botón o F12). Con aDatos lista las filas de _CadenaSql;
    /// si no, muestra la lista ya enlazada a Tabla. Al elegir una fila deja sus dos primeras celdas
    /// en columna1 y columna2; al cerrar sin elegir, columna1 queda a null.
    /// </summary>
    public partial class frmF12 : Form
    {
        public bool aDatos;
        public string _CadenaSql;
        public string _CadenaConexion;
        public string columna1;
        public string columna2;

        public frmF12()
        {
            InitializeComponent();
        }

        private void frmF12_Load(object sender, EventArgs e)
        {
            if (aDatos)
            {
                try
                {
                    DataTable filas = new DataTable();
                    using (SQLiteConnection conexion = new SQLiteConnection(_CadenaConexion))
                    {
                        SQLiteDataAdapter adaptador = new SQLiteDataAdapter(_CadenaSql, conexion);
                        adaptador.Fill(filas);
                    }
                    Tabla.DataSource = filas;
                }
                catch (Exception ex)
                {
                    Funciones.Log.InsertarError("frmF12.frmF12_Load", ex.Message);
                }
            }
        }

        private void Elegir()
        {
            if (Tabla.CurrentRow == null)
                return;
            columna1 = Convert.ToString(Tabla.CurrentRow.Cells[0].Value);
            columna2 = Convert.ToString(Tabla.CurrentRow.Cells[1].Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void botonAceptar_Click(object sender, EventArgs e)
        {
            Elegir();
        }

        private void botonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Tabla_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                Elegir();
        }

        private void Tabla_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                Elegir();
            }
        }
    }
}
