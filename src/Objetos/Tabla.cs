/*
 * Describes a table by its name, its stored record count and a list of Campo2 fields that callers
 * append to with AñadirCampo.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Web.Services;
using System.Data.SQLite;

namespace Controles.Objetos
{
    public class Tabla
    {
        private string nombre;
        private int numeroRegistros;
        private List<Campo2> campos;

        /// <summary>
        /// Leaves Campos null, so Campos must be assigned before AñadirCampo is called.
        /// </summary>
        public Tabla() { }

        public Tabla(string _nombre)
        {
            Nombre = _nombre;
            Campos = new List<Campo2>();
        }

        public void AñadirCampo(Campo2 _campo)
        {
            Campos.Add(_campo);
        }

        public string Nombre { get => nombre; set => nombre = value; }
        public int NumeroRegistros { get => numeroRegistros; set => numeroRegistros = value; }
        public List<Campo2> Campos { get => campos; set => campos = value; }
    }
}
