// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft's report viewer is not served for this platform).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources { get { return dataSources; } }

        public void SetParameters(IEnumerable<ReportParameter> parametros) { parameters.AddRange(parametros); }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = null; encoding = null; fileNameExtension = null; streams = new string[0]; warnings = new Warning[0];
            return new byte[0];
        }
    }
}
