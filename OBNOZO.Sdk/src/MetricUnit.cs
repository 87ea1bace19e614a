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

        /// <summary>
        /// The unit of this measurement is a whole number.
        /// </summary>
        Integer = 0x3,

        /// <summary>
        /// The unit of this measurement is a count of elements.
        /// </summary>
        Count = 0x4,

        /// <summary>
        /// The unit of this measurement is bytes.
        /// </summary>
        Bytes = 0x5,

        /// <summary>
        /// The unit of this measurement is milliseconds.
        /// </summary>
        Milliseconds = 0x6,
    }
}
