/*
 * Attribute placed on a report class to declare its analysis type, names, order, file name prefix
 * and supported output formats, which IReportExtensions and ReportToGenerate read through
 * reflection on the concrete report class.
 */
using System;
using System.Linq;

namespace OBNOZO.Sdk.Reports
{
    /// <summary>
    /// Represents the metadata for classes that execute report generation
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ReportMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ReportMetadataAttribute"/> class.
        /// </summary>
        /// <param name="analysisType">The analysis type of the report.</param>
        public ReportMetadataAttribute(AnalysisType analysisType)
        {
            // XOR flips the Excel flag in All, so with Excel included in All the default is every
            // format but Excel; assigning SupportedOutputFormats later replaces this value.
            this.SupportedOutputFormats = ReportOutputFormat.All ^ ReportOutputFormat.Excel;
            this.AnalysisType = analysisType;
        }

        /// <summary>
        /// Gets or sets the analysis type of each report.
        /// </summary>
        /// <value>The analysis type.</value>
        public AnalysisType AnalysisType { get; set; }

        /// <summary>
        /// Besides naming the report, a non-empty value is what makes ReportOrder count in
        /// GetReportOrder; a null or empty value makes GetShortName return the display name
        /// instead.
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Gets or sets the order of each report.
        /// </summary>
        /// <value>The report order.</value>
        public int ReportOrder { get; set; }

        /// <summary>
        /// Gets or sets the title of each report.
        /// </summary>
        /// <value>The report title.</value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the description of each report.
        /// </summary>
        /// <value>The report description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the file name prefix for generated reports from this report
        /// </summary>
        /// <value>The file name prefix.</value>
        public string ReportFilenamePrefix { get; set; }


        /// <summary>
        /// Gets or sets the supported output formats.
        /// </summary>
        /// <value>The supported output formats.</value>
        public ReportOutputFormat SupportedOutputFormats { get; set; }
    }
}
