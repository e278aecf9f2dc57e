using System.Windows.Forms;

namespace Controles
{
    public class TablaListado : DataGridView
    {
        public enum TipoTabla { MAESTRO, DETALLE }
        public Datos _Datos { get; set; }
        public Form _Formulario { get; set; }
        public int _IndiceBarraDetalle { get; set; }
        public TipoTabla _Tipo { get; set; }
        public string _Titulo { get; set; }
    }
}
