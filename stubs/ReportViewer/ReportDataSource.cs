// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource (Microsoft's report viewer is not served for this platform).
namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
