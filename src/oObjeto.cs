/*
 * Serializable pair of code and name strings, each kept in its own private field.
 */
namespace Controles
{
    [System.Serializable]
    public class oObjeto
    {
        private string codigo;
        private string nombre;

        public string Codigo { get => codigo; set => codigo = value; }
        public string Nombre { get => nombre; set => nombre = value; }
    }
}
