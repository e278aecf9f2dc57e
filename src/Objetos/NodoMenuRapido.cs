/*
 * Holds four values for one node: two titles, a string ficha and an integer tipo. The constructor
 * sets all four, and plain get/set properties let callers read or replace each of them.
 */
namespace Controles.Objetos
{
    /// <summary>
    /// Marked serializable so the runtime's serialization formatters can write instances, including
    /// all four private fields.
    /// </summary>
    [System.Serializable] 
    public class NodoMenuRapido
    {
        string tituloMenu;
        string tituloVentana;
        string ficha;
        int tipo;

        public NodoMenuRapido(string _tituloMenu,string _tituloVentana,string _ficha,int _tipo)
        {
            Tipo = _tipo;
            TituloMenu = _tituloMenu;
            TituloVentana=_tituloVentana;
            Ficha=_ficha;
        }

        public string TituloMenu       
        {
            get { return tituloMenu; }
            set { tituloMenu = value; }
        }

        public string TituloVentana
        {
            get { return tituloVentana; }
            set { tituloVentana = value; }
        }

        public string Ficha
        {
            get { return ficha; }
            set { ficha = value; }
        }

        public int Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
    }
}
