/*
 * Serializable menu node that extends NodoMenuRapido with a code, a parent code, a class name, an
 * active flag and a description; each constructor sets all of them in one call.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class NodoMenu : NodoMenuRapido
    {
        private int codigo;
        private int padre;
        private string clase;
        private bool activo;
        private string descripcion;

        /// <summary>
        /// Short form that chains to the full constructor and leaves Descripcion null.
        /// </summary>
        public NodoMenu(int _codigo, int _padre, string _titulo, string _ficha, string _clase, bool _activo, int _imagen)
            : this(_codigo, _padre, _titulo, _ficha, _clase, _activo, _imagen, null) { }

        /// <summary>
        /// Passes _titulo as both of the first two base arguments, so those two start out equal.
        /// </summary>
        public NodoMenu(int _codigo, int _padre, string _titulo, string _ficha, string _clase, bool _activo, int _imagen, string _descripcion)
            : base(_titulo, _titulo, _ficha, _imagen)
        {
            Codigo = _codigo;
            Padre = _padre;
            Clase = _clase;
            Activo = _activo;
            Descripcion = _descripcion;
        }

        public int Codigo { get => codigo; set => codigo = value; }
        public int Padre { get => padre; set => padre = value; }
        public string Clase { get => clase; set => clase = value; }
        public bool Activo { get => activo; set => activo = value; }
        public string Descripcion { get => descripcion; set => descripcion = value; }
    }
}
