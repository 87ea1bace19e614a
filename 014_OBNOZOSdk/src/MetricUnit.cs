using System;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents the unit of a metric.
    /// </summary>
    public enum MetricUnit
    {
        /// <summary>
        /// The unit of this measurement is number.
        /// </summary>
        Number = 0x0,

        /// <summary>
        /// The unit of this measurement is percentage.
        /// </summary>
        Percentage = 0x1,

        /// <summary>
        /// The unit of this measurement is boolean.
        /// </summary>
        Boolean = 0x2,
    }
}
