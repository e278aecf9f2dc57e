/*
 * Serializable holder for a list of Tabla objects, which starts as an empty list.
 */
using System.Collections.Generic;

namespace Controles.Objetos
{
    [System.Serializable]
    public class BaseDatos
    {
        private List<Tabla> tablas = new List<Tabla>();

        public List<Tabla> Tablas { get => tablas; set => tablas = value; }
    }
}
