/*
 * Declares an empty class in the RazorEngine namespace with no members.
 */
namespace OBNOZO.Reports.Engine.RazorEngine
{
    public class ReportingNamespaces
    {
    }
}
