/*
 * Marker by which the engine finds the metric visitors among all loaded visitors.
 */
namespace OBNOZO.Sdk.Metrics
{
    /// <summary>
    /// A visitor that reports numbers.
    /// </summary>
    public interface IMetric : IVisitor
    {
    }
}
