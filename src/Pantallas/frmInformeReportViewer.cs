using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Pantallas
{
    public partial class frmInformeReportViewer : Form
    {
        public void Carga(System.Collections.IEnumerable datos, string nombreClase, string rutaRdlc, string titulo, Dictionary<string, string> parametros) { }
        public void CargaSinParametros(System.Collections.IEnumerable datos, string nombreClase, string rutaRdlc, string titulo, Dictionary<string, string> parametros) { }
        public void Exporta(System.Collections.IEnumerable datos, string nombreClase, string rutaRdlc, string titulo, Dictionary<string, string> parametros) { }
        public frmInformeReportViewer()
        {
        }
    }
}
