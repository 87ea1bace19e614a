/*
 * Declares the inventory report and its sections as attribute-tagged marker classes. The report
 * attribute sets the analysis type, display text, order 600 and filename prefix. Each section
 * attribute binds a section to the report with an order, a title and a collapse flag. Sections
 * inherit the exclusion fragments from their base, and the exceptions section alone turns the
 * model into a header count.
 */
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Inventory
{
    [ReportMetadata(OBNOZO.Sdk.Reports.AnalysisType.InventoryReport, ShortName = "Inventory", DisplayName = "SharePoint Code Inventory Report", Description = "The SharePoint inventory report lists all contained customizations including their main properties and settings. This information helps to automatically document all developed customizations.", ReportOrder = 600, ReportFilenamePrefix = "Inventory")]
    public class InventoryReport : AnalysisResultReport, IAnalysisResultReport
    {
    }

    public class InventoryReportSection : ReportSection, IAnalysisResultReportSection
    {
        /// <summary>
        /// Only the section base sets the fragments here; the report class above overrides nothing,
        /// and each read yields a new array.
        /// </summary>
        public override string[] ExclusionNotificationFilter => new[] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(InventoryReport), DefaultOrder = 500, DisplayName = "Analysis Results", Description = "Shows information about the analysis settings")]
    public class AnalysisResults : InventoryReportSection, IAnalysisResultReportSection
    {
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(InventoryReport), DefaultOrder = 1000, DisplayName = "Analysis Settings", Description = "Shows information about the analysis settings")]
    public class AnalysisSettings : InventoryReportSection, IAnalysisResultReportSection
    {
    }

    /// <summary>
    /// Shows exceptions
    /// </summary>
    [ReportSectionMetadata(typeof(InventoryReport), DefaultOrder = 10000, DisplayName = "Exceptions", Description = "Shows information about the analysis settings", IsCollapsed = true)]
    public class ExceptionSummary : InventoryReportSection, IAnalysisResultReportSection
    {
        /// <summary>
        /// Casts the model to the analysis result type and gives an empty string when that fails or
        /// the model is null. Otherwise it counts the Exceptions of a freshly built view model, for
        /// example "0 items" when there are none.
        /// </summary>
        public override string GetSectionHeaderInfo(object model, IReportToGenerate report)
        {
            var result = model as OBNOZO.Engine.PortableSerializer.OBNOZOAnalysisResult;
            if (result != null)
            {
                var exceptions = new AnalysisResultReportViewModel(result, this, report).Exceptions;
                return exceptions.Count() + " items";
            }
            return "";
        }
    }
}
