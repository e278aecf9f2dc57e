/*
 * Shows or exports a local .rdlc report in a ReportViewer that fills the window.
 * CargaSinParametros resets the viewer and binds the data under the name nombreClase. Carga calls
 * it and then applies four common parameters plus the caller's. Exporta calls Carga. In demo mode
 * without report permission it stops there; otherwise it renders the report to a PDF or Excel file
 * that the user picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Controles.Pantallas
{
    /// <summary>
    /// Ventana con el visor de informes de Microsoft: carga un informe .rdlc con su fuente de datos y sus parámetros
    /// </summary>
    public partial class frmInformeReportViewer : Form
    {
        public frmInformeReportViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carga el informe con los parámetros de cualquier informe (título, subtítulo, pie y fecha) y los de la lista
        /// </summary>
        public void Carga(System.Collections.IEnumerable datos, string nombreClase, string rutaRdlc, string titulo, Dictionary<string, string> parametros)
        {
            // Runs first so that the report path is set before the parameters below are applied to
            // it.
            CargaSinParametros(datos, nombreClase, rutaRdlc, titulo, parametros);

            //OBTENEMOS LOS PARÁMETROS NECESARIOS PARA CUALQUIER INFORME
            List<ReportParameter> lista = new List<ReportParameter>();
            lista.Add(new ReportParameter("Parametro_Titulo", titulo));
            // The subtitle and footer come from Funciones.Datos.ValorCampo with PARAMETROS, "1"
            // and the column names SUBTITULO and PIEINFORME.
            lista.Add(new ReportParameter("Parametro_SubTitulo", Funciones.Datos.ValorCampo("PARAMETROS", "1", "SUBTITULO")));
            lista.Add(new ReportParameter("Parametro_Pie", Funciones.Datos.ValorCampo("PARAMETROS", "1", "PIEINFORME")));
            lista.Add(new ReportParameter("Parametro_Fecha", Funciones.Fechas.FechaHoy()));
            // Caller parameters are added after the four common ones; a null dictionary makes this
            // foreach throw.
            foreach (KeyValuePair<string, string> parametro in parametros)
            {
                lista.Add(new ReportParameter(parametro.Key, parametro.Value));
            }
            reportViewer1.LocalReport.SetParameters(lista);
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Carga el informe solo con su fuente de datos
        /// </summary>
        public void CargaSinParametros(System.Collections.IEnumerable datos, string nombreClase, string rutaRdlc, string titulo, Dictionary<string, string> parametros)
        {
            // The data source name has to match the dataset name that the .rdlc expects, so the
            // caller passes it as nombreClase.
            ReportDataSource DatosSource = new ReportDataSource();
            DatosSource.Name = nombreClase;
            DatosSource.Value = datos;

            // Reset drops any report loaded earlier, so one form can show different reports in
            // turn; the new data source then replaces all previous ones.
            reportViewer1.Reset();
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(DatosSource);
            reportViewer1.LocalReport.ReportPath = rutaRdlc;
            if (titulo != Funciones.CadenaVacia())
            {
                this.Text = titulo;
            }
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Carga el informe y lo guarda en el archivo (PDF o Excel) que elija el usuario
        /// </summary>
        public void Exporta(System.Collections.IEnumerable datos, string nombreClase, string rutaRdlc, string titulo, Dictionary<string, string> parametros)
        {
            // Loads the full report first, so the viewer shows it even when the demo check below
            // stops the export.
            Carga(datos, nombreClase, rutaRdlc, titulo, parametros);

            // Export is blocked only when the application is a demo and reports are not allowed;
            // the user then gets a message and the purchase screen.
            if (VariablesGlobales.EsDemo && !VariablesGlobales.SePermiteInformes)
            {
                Funciones.Pantalla.MuestraMensaje("SU APLICACIÓN ES DEMO. NO TIENE ACCESO A EXPORTACIÓN (FORMATOS PDF,DOC,XLS,RTF,ETC.)");
                Funciones.Pantalla.AbrePantallaCompra("Su aplicación es DEMO, tanto la impresión como la exportación de listados/informes está deshabilitada.");
                return;
            }

            SaveFileDialog filedialog = new SaveFileDialog();
            filedialog.Filter = "Documento PDF|*.pdf|Documento de excel|*.xls";
            filedialog.Title = "Guardar el informe como";
            filedialog.ShowDialog();

            if (filedialog.FileName != Funciones.CadenaVacia())
            {
                string mimeType, encoding, extension;
                string[] streamids;
                Warning[] warnings;
                // FilterIndex counts from 1, so 2 selects Excel and any other index gives PDF;
                // choosing *.pdf gives index 1 and Tipo "PDF".
                string Tipo = filedialog.FilterIndex == 2 ? "Excel" : "PDF";
                // Render produces the whole file as one byte array in the chosen format;
                // WriteAllBytes then overwrites any existing file at that path.
                byte[] bytes = reportViewer1.LocalReport.Render(Tipo, null, out mimeType, out encoding, out extension, out streamids, out warnings);
                File.WriteAllBytes(filedialog.FileName, bytes);
                if (Funciones.Pantalla.MuestraMensajeSiNo("Proceso finalizado correctamente. ¿Desea abrir el archivo ahora?"))
                {
                    try
                    {
                        // Opens the file with the program the system associates with its
                        // extension; a failure is logged and reported to the user instead of being
                        // thrown.
                        System.Diagnostics.Process.Start(filedialog.FileName);
                    }
                    catch (Exception e)
                    {
                        Funciones.Log.InsertarError("frmInformeReportViewer.Exporta", e.Message);
                        Funciones.Pantalla.MuestraMensaje("No tiene ninguna aplicación asociada con ese tipo de archivos");
                    }
                }
            }
        }
    }
}
