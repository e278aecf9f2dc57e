// Stand-in for Microsoft.Reporting.WinForms.ReportParameter (Microsoft's report viewer is not served for this platform).
namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public string Value { get; private set; }
    }
}
