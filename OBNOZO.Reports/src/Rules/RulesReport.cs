/*
 * Declares the code quality report and its sections as attribute-tagged marker classes. The report
 * attribute sets the analysis type, display text, order and filename prefix. Each section
 * attribute binds a section to the report with an order, a title and collapse or highlight flags.
 * Three sections turn an analysis result model into an "N items" header; the others only carry
 * metadata.
 */
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Rules
{
    [ReportMetadata(AnalysisType.RulesReport, ShortName = "Code Quality", DisplayName = "SharePoint Code Quality Report", Description = "Contains a list of all violations in SharePoint solutions and apps", ReportOrder = 300, ReportFilenamePrefix = "Rules")]
    public class RulesReport : AnalysisResultReport, IAnalysisResultReport
    {
        /// <summary>
        /// These are the same three fragments as the section base below, so they are set at both
        /// report and section level; each read allocates a fresh array.
        /// </summary>
        public override string[] ExclusionNotificationFilter => new[] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };
    }

    public class RulesReportSection : ReportSection, IAnalysisResultReportSection
    {
        public override string[] ExclusionNotificationFilter => new[] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(RulesReport), DefaultOrder = 1000, DisplayName = "Analysis Settings", Description = "Shows information about the analysis settings")]
    public class AnalysisSettings : RulesReportSection
    {
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(RulesReport), DefaultOrder = 500, DisplayName = "Analysis Results", Description = "Shows information about the analysis settings")]
    public class AnalysisResults : RulesReportSection
    {
        /// <summary>
        /// Counts RuleNotifications straight from the result without building a view model; a null
        /// model or one of another type yields an empty header. Ten notifications give "10 items".
        /// </summary>
        public override string GetSectionHeaderInfo(object model, IReportToGenerate report)
        {
            var result = model as OBNOZO.Engine.PortableSerializer.OBNOZOAnalysisResult;
            if (result != null)
            {
                return result.RuleNotifications.Count() + " items";
            }
            return "";
        }
    }

    /// <summary>
    /// Shows exceptions
    /// </summary>
    [ReportSectionMetadata(typeof(RulesReport), DefaultOrder = 10000, DisplayName = "Exceptions", Description = "Shows information about the analysis settings", IsCollapsed = true)]
    public class ExceptionSummary : RulesReportSection
    {
        /// <summary>
        /// Follows the same pattern as the summary report's exceptions section: it builds a new
        /// view model per call, counts its Exceptions, and returns empty text for a model that is
        /// not an analysis result.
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

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(RulesReport), DefaultOrder = 9000, DisplayName = "Suppressed Messages", Description = "Shows information about suppressed message", IsCollapsed = true)]
    public class Suppressed : RulesReportSection
    {
        /// <summary>
        /// Builds the view model from the result, this section and the report, then counts its
        /// Suppressions; with none, the header reads "0 items" rather than an empty string.
        /// </summary>
        public override string GetSectionHeaderInfo(object model, IReportToGenerate report)
        {
            var result = model as OBNOZO.Engine.PortableSerializer.OBNOZOAnalysisResult;
            if (result != null)
            {
                var viewModel = new AnalysisResultReportViewModel(result, this, report);
                return viewModel.Suppressions.Count() + " items";
            }
            return "";
        }
    }
}
