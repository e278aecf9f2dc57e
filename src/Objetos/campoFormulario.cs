/*
 * Serializable pairing of a tab index with a column name.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class campoFormulario
    {
        private int tabIndex;
        private string columna;

        public campoFormulario(int _tabIndex, string _columna)
        {
            TabIndex = _tabIndex;
            Columna = _columna;
        }

        public int TabIndex { get => tabIndex; set => tabIndex = value; }
        public string Columna { get => columna; set => columna = value; }

        /// <summary>
        /// Comparison usable with List&lt;campoFormulario&gt;.Sort that orders by TabIndex
        /// ascending: for tab indices 1 and 3 it returns a negative value, so 1 comes first.
        /// </summary>
        public static int ordenarPorCodigo(campoFormulario a, campoFormulario b)
        {
            return a.TabIndex.CompareTo(b.TabIndex);
        }
    }
}
