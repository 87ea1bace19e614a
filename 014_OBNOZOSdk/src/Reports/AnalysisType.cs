/*
 * Values after None are powers of two, so kinds combine by OR: Rules | Metrics is 3.
 */
namespace OBNOZO.Sdk.Reports
{
    public enum AnalysisType
    {
        None = 0,
        Rules = 1,
        Metrics = 2,
        Dependencies = 4,
        Inventory = 8,
        Visitors = 16
    }
}
