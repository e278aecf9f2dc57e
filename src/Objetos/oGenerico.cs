/*
 * Serializable pair of an integer id and a name, each a plain get/set property.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class oGenerico
    {
        private int id;
        private string nombre;

        public int Id { get => id; set => id = value; }
        public string Nombre { get => nombre; set => nombre = value; }
    }
}
