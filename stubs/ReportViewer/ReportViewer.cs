// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft's report viewer is not served for this platform).
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private LocalReport localReport = new LocalReport();

        public LocalReport LocalReport { get { return localReport; } }

        public void Reset() { localReport = new LocalReport(); }

        public void RefreshReport() { }
    }
}
