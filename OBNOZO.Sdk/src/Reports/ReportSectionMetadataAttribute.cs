/*
 * Attribute placed on a report section class to tie it to its parent report type and to hold its
 * title, description, order and display flags. IReportSectionExtensions reads it to resolve the
 * section's analysis type, using AnalysisTypeOverwrite when it is not None and the parent report's
 * ReportMetadataAttribute otherwise.
 */
using System;

namespace OBNOZO.Sdk.Reports
{
    /// <summary>
    /// Represents the metadata for classes that execute report section generation
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ReportSectionMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ReportSectionMetadataAttribute"/> class.
        /// </summary>
        /// <param name="parentReportType">The type of the report this section belongs to.</param>
        public ReportSectionMetadataAttribute(Type parentReportType)
        {            
            // None here means the section takes its analysis type from the parent report.
            ParentReportType = parentReportType;
            AnalysisTypeOverwrite = OBNOZO.Sdk.Reports.AnalysisType.None;
        }

         /// <summary>
        /// Initializes a new instance of the <see cref="T:ReportSectionMetadataAttribute"/> class.
        /// </summary>
        /// <param name="parentReportType">The type of the report this section belongs to.</param>
        /// <param name="analysisTypeOverwrite">The analysis type that overrides the one of the parent report.</param>
        public ReportSectionMetadataAttribute(Type parentReportType,AnalysisType analysisTypeOverwrite)
        {            
            // Any value other than None replaces the parent report's analysis type for this
            // section.
            ParentReportType = parentReportType;
            AnalysisTypeOverwrite = analysisTypeOverwrite;
        }

        /// <summary>
        /// Gets or sets the analysis type that overrides the one of the parent report.
        /// </summary>
        /// <value>The overriding analysis type.</value>
        public AnalysisType AnalysisTypeOverwrite { get; set; }

        /// <summary>
        /// Class of the report this section belongs to; its ReportMetadataAttribute supplies the
        /// analysis type when no overwrite is set, and if that class lacks the attribute the
        /// resolved type is None.
        /// </summary>
        public Type ParentReportType { get; set; }

        /// <summary>
        /// Gets or sets the default order of each report section.
        /// </summary>
        /// <value>The ReportSection order.</value>
        public int DefaultOrder { get; set; }

        /// <summary>
        /// Gets or sets the title of each report section.
        /// </summary>
        /// <value>The ReportSection title.</value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the description of each report section.
        /// </summary>
        /// <value>The ReportSection description.</value>
        public string Description { get; set; }


        /// <summary>
        /// Gets or sets the flag if this section is collapsed by default (HTML/CHM only)
        /// </summary>
        /// <value><c>true</c> if the section is collapsed.</value>
        public bool IsCollapsed { get; set; }

        /// <summary>
        /// Gets or sets the flag if this section should be highlighted
        /// </summary>
        /// <value><c>true</c> if the section is highlighted.</value>
        public bool IsHighlighted { get; set; }

        /// <summary>
        /// Gets or sets the flag if this section is a section that combines multiple other actual ReportSections with the same name into one header section
        /// </summary>
        /// <value><c>true</c> if the section is a header section.</value>
        public bool IsSectionHeader { get; set; }

       }
}
