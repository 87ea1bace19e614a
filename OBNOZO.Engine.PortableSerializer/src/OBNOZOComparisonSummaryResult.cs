/*
 * The result of comparing saved analyses: one comparison summary per application found.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOComparisonSummaryResult
    {
        public OBNOZOComparisonApplicationSummaryResult[] ApplicationResults { get; set; }
    }
}
