/// <summary>
/// Names the SDK's IMetric interface as the type returned by this ServiceBinding's AnalysisCheck
/// override.
/// </summary>
internal sealed class MetricTypeProvider : ServiceBinding
{
    public MetricTypeProvider() {}

    internal override System.Type GetVisitorType() {
        return typeof(OBNOZO.Sdk.Metrics.IMetric);
    }
}
