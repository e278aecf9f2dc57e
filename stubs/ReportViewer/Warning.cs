// Stand-in for Microsoft.Reporting.WinForms.Warning (Microsoft's report viewer is not served for this platform).
namespace Microsoft.Reporting.WinForms
{
    public class Warning
    {
    }
}
