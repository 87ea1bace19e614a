/*
 * Declares the dependencies report and its seven sections as attribute-tagged marker classes. The
 * report attribute sets the analysis type, display text, order 500 and filename prefix. Each
 * section attribute binds a section to the report with an order, a title and highlight or collapse
 * flags. Sections inherit the exclusion fragments from their base. Only the exceptions section
 * computes a header, and it asks the report for the section view model instead of building one
 * itself.
 */
using System.Collections.Generic;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Dependencies
{
    /// <summary>
    /// The report class overrides nothing; its exclusion fragments live on the section base only.
    /// </summary>
    [ReportMetadata(OBNOZO.Sdk.Reports.AnalysisType.DependenciesReport, ShortName = "Dependencies", DisplayName = "SharePoint Code Dependencies Report", Description = "Shows dependenies", ReportOrder = 500, ReportFilenamePrefix = "Dependencies")]
    public class DependenciesReport : AnalysisResultReport, IAnalysisResultReport
    {}

    public class DependenciesReportSection : ReportSection, IAnalysisResultReportSection
    {
        /// <summary>
        /// Uses an expression body, so every read returns a new array holding the three fragments.
        /// </summary>
        public override string[] ExclusionNotificationFilter => new[] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };
    }

    /// <summary>
    /// Dependency Analysis that allows so filter and search through the results
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 200, DisplayName = "Dependency Inspector", Description = "Analyze dependencies in detail", IsHighlighted = true)]
    public class DependencyInspector : DependenciesReportSection, IAnalysisResultReportSection
    {}

    /// <summary>
    /// List external Dependencies
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 350, DisplayName = "External Dependencies", Description = "List all dependencies to external libraries, files or third party components")]
    public class ExternalDependencies : DependenciesReportSection, IAnalysisResultReportSection
    {}

    /// <summary>
    /// Shows a diagram for all dependencies
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 150, DisplayName = "Dependency Diagram", Description = "Shows a diagram of dependencies on package level", IsHighlighted = true)]
    public class DependencyDiagram : DependenciesReportSection, IAnalysisResultReportSection
    {}

    /// <summary>
    /// List dependencies on SharePoint elements
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 300, DisplayName = "SharePoint Dependencies", Description = "List all dependencies to SharePoint or external elements")]
    public class SharePointDependencies : DependenciesReportSection, IAnalysisResultReportSection
    {}

    /// <summary>
    /// Shows the dependencies grouped by the relationship
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 500, DisplayName = "Dependencies by Relationship", Description = "Groups the dependencies by their relationship")]
    public class AnalysisResults : DependenciesReportSection, IAnalysisResultReportSection
    {}

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 1000, DisplayName = "Analysis Settings", Description = "Shows information about the analysis settings")]
    public class AnalysisSettings : DependenciesReportSection, IAnalysisResultReportSection
    {}

    /// <summary>
    /// Shows exceptions
    /// </summary>
    [ReportSectionMetadata(typeof(DependenciesReport), DefaultOrder = 10000, DisplayName = "Exceptions", Description = "Shows information about the analysis settings", IsCollapsed = true)]
    public class ExceptionSummary : DependenciesReportSection, IAnalysisResultReportSection
    {
        /// <summary>
        /// The cast only gates the work: a null model or one of another type gives an empty string.
        /// When the cast succeeds, the original object model, not the cast result, is passed to
        /// report.GetReportSectionViewModel along with this section. The header then uses that view
        /// model's ExceptionsCount instead of enumerating a sequence, so a count of 4 reads "4
        /// items". No System.Linq import is needed because nothing here calls Count().
        /// </summary>
        public override string GetSectionHeaderInfo(object model, IReportToGenerate report)
        {
            var result = model as OBNOZO.Engine.PortableSerializer.OBNOZOAnalysisResult;
            if (result != null)
            {
                return report.GetReportSectionViewModel(model, this).ExceptionsCount + " items";
            }
            return "";
        }
    }
}
