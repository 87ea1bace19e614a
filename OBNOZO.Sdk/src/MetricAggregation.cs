namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents the aggregation of a metric.
    /// </summary>
    public enum MetricAggregation
    {
        /// <summary>
        /// The result of this metric should be summed up.
        /// </summary>
        Sum = 0x0,

        /// <summary>
        /// The result of this metric should be averaged.
        /// </summary>
        Average = 0x1,

        /// <summary>
        /// The maximum value should be computed.
        /// </summary>
        Max = 0x2,

        /// <summary>
        /// The result of this metric should not be aggregated.
        /// </summary>
        None = 0x4,
    }
}
