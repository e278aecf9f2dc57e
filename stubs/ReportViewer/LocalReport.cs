// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft's report viewer is not served for this platform).
// It renders from its input only: the parameters and the rows of each data source (their public properties), as text.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources { get { return dataSources; } }

        public void SetParameters(IEnumerable<ReportParameter> parametros)
        {
            foreach (ReportParameter p in parametros)
            {
                parameters.RemoveAll(x => x.Name == p.Name);
                parameters.Add(p);
            }
        }

        /// <summary>
        /// Unlike the library's LocalReport, which renders the definition at ReportPath in the
        /// requested format such as PDF or Excel, this stub reads neither ReportPath, format nor
        /// deviceInfo, and always returns UTF-8 plain text with a ".txt" extension.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "text/plain"; encoding = "utf-8"; fileNameExtension = "txt"; streams = new string[0]; warnings = new Warning[0];
            return Encoding.UTF8.GetBytes(Texto());
        }

        internal string Texto()
        {
            StringBuilder texto = new StringBuilder();
            foreach (ReportParameter p in parameters)
                texto.AppendLine(p.Name + ": " + p.Value);
            foreach (ReportDataSource ds in dataSources)
            {
                IEnumerable filas = ds.Value as IEnumerable ?? new[] { ds.Value };
                texto.AppendLine();
                bool cabecera = true;
                foreach (object fila in filas)
                {
                    PropertyInfo[] propiedades = fila.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    if (cabecera)
                        texto.AppendLine(string.Join("\t", propiedades.Select(x => x.Name)));
                    cabecera = false;
                    texto.AppendLine(string.Join("\t", propiedades.Select(x => System.Convert.ToString(x.GetValue(fila, null)))));
                }
            }
            return texto.ToString();
        }
    }
}
