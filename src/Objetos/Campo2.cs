/*
 * Serializable description of one field: its name, its data type, its size and an index flag.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class Campo2
    {
        /// <summary>
        /// The data types a field can take; ENTERO is the value a new Campo2 starts with, as the
        /// first enum member.
        /// </summary>
        public enum Tipo { ENTERO, REAL, TEXTO, FECHA, CARACTER, MEMO, IMAGEN }

        private string nombre;
        private Tipo tipoDato;
        private int tamano;
        private bool indice;

        public string Nombre { get => nombre; set => nombre = value; }
        public Tipo TipoDato { get => tipoDato; set => tipoDato = value; }
        public int Tamano { get => tamano; set => tamano = value; }
        public bool Indice { get => indice; set => indice = value; }
    }
}
