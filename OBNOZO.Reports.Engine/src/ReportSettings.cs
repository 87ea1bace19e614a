/*
 * The settings a report page keeps for itself; IGroupingJsonConverter leaves properties of this
 * type out of the JSON it writes.
 */
namespace OBNOZO.Reports.Engine
{
    public class ReportSettings
    {
    }
}
