/*
 * Names the report kinds with implicit values, Unknown being zero and Visitors five.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public enum SerializedReportType
    {
        Unknown, Rules, Inventory, Dependencies, Metrics, Visitors
    }
}
