/*
 * Names the report kinds with implicit values, NotDefined being zero and Settings six.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public enum SerializedReportType
    {
        NotDefined, Rule, Inventory, Dependency, Metric, Visitors, Settings
    }
}
