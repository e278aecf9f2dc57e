// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft's report viewer is not served for this platform).
// It shows the text that its LocalReport renders from the parameters and the data sources' rows.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private LocalReport localReport = new LocalReport();
        private readonly TextBox pagina = new TextBox { Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, BackColor = Color.White, Font = new Font(FontFamily.GenericMonospace, 10f) };

        public ReportViewer() { Controls.Add(pagina); }

        public LocalReport LocalReport { get { return localReport; } }

        public void Reset() { localReport = new LocalReport(); pagina.Text = string.Empty; }

        public void RefreshReport() { pagina.Text = localReport.Texto().Replace("\r\n", "\n").Replace("\n", "\r\n"); }
    }
}
