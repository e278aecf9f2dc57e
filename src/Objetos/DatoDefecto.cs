/*
 * Serializable record of a default entry: the table it belongs to, an integer code, a name and a
 * Bloqueado value stored as a string.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class DatoDefecto
    {
        private string tabla;
        private int codigo;
        private string nombre;
        private string bloqueado;

        public string Tabla { get => tabla; set => tabla = value; }
        public int Codigo { get => codigo; set => codigo = value; }
        public string Nombre { get => nombre; set => nombre = value; }
        public string Bloqueado { get => bloqueado; set => bloqueado = value; }
    }
}
