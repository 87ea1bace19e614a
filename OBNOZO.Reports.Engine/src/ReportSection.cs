/*
 * Base for one section of a report. GenerateContent renders the Razor template named after the
 * concrete class, using the view model the parent report builds for this section and the index set
 * by SetIndex. It also passes the analysis type and parent report type read from metadata
 * attributes. The rendered text is cached, and GetReportContent hands it back, so SetIndex and
 * GenerateContent must run before GetReportContent.
 */
using OBNOZO.Sdk.Reports;
using System;
using System;
using RazorEngine.Templating;
using OBNOZO.Sdk.Rules;
using System.Reflection;
using OBNOZO.Reports.Engine;

namespace OBNOZO.Reports.Engine
{
    public abstract class ReportSection : IReportSection
    {
        public ReportSection()
        {
            // -1 marks the order as not overridden, so GetSortOrder falls back to the metadata
            // order until a value of 0 or more is set.
            OrderOverwrite = -1;
        }

        /// <summary>
        /// Ignores its arguments and returns the text cached by the last GenerateContent; before
        /// the first call it returns null.
        /// </summary>
        public virtual string GetReportContent(int sectionIndex, object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage)
        {
            return result;
        }

        public virtual string[] NotificationFilter { get { return new string[0]; } }

        public virtual string[] ExclusionNotificationFilter { get { return new string[0]; } }

        public virtual bool ShowMinimalGrids { get { return false; } }

        public virtual string GenerateContent(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage)
        {
            result = String.Empty;
            String sectionRazorName = GetType().Name;
            AnalysisType analysisType = GetReportAnalysisType();
            IReportViewModel viewModel = report.GetReportSectionViewModel(model, this);
            result = RazorTemplateRenderer.RenderSection(this, sectionIndex, sectionRazorName, outputFormat, analysisType, viewModel, GetReportTypeFromSection(), logMessage);
            return result;
        }

        #region Private methods

        private Type GetReportTypeFromSection()
        {
            ReportSectionMetadataAttribute atts = (ReportSectionMetadataAttribute)(CollectionHelpers.FirstOrNull<object>(GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), true)));
            if (atts != null)
                return atts.ParentReportType;
            return null;
        }

        /// <summary>
        /// The analysis type comes from the parent report's ReportMetadataAttribute, not the
        /// section's own; without a section attribute or a parent report attribute, the enum
        /// default is used.
        /// </summary>
        private AnalysisType GetReportAnalysisType()
        {
            ReportSectionMetadataAttribute atts = (ReportSectionMetadataAttribute)(CollectionHelpers.FirstOrNull<object>(GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), true)));
            if (atts != null)
            {
                ReportMetadataAttribute atts2 = (ReportMetadataAttribute)(CollectionHelpers.FirstOrNull<object>(atts.ParentReportType.GetCustomAttributes(typeof(ReportMetadataAttribute), true)));
                if (atts2 != null)
                    return atts2.AnalysisType;
            }
            return default(AnalysisType);
        }

        #endregion

        public void SetIndex(int sectionIndex)
        {
            this.sectionIndex = sectionIndex;
        }

        private string result;
        private int sectionIndex;

        public virtual string GetSectionHeaderInfo(object model, IReportToGenerate report)
        {   
            return String.Empty;
        }

        #region IReportSection Members

        public int OrderOverwrite { get; set; }

        public bool IsDisabled { get; set; }
        #endregion
        #region IReportSection Members


        /// <summary>
        /// OrderOverwrite 3 gives 3; left at -1 with DefaultOrder 10 gives 10; with no attribute
        /// the result is 0. Unlike the other lookups here, this one ignores inherited attributes.
        /// </summary>
        public int GetSortOrder()
        {
            if (OrderOverwrite >= 0)
                return OrderOverwrite;

            ReportSectionMetadataAttribute atts = (ReportSectionMetadataAttribute)(CollectionHelpers.FirstOrNull<object>(GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false)));
            if (atts != null)
                return atts.DefaultOrder;

            return 0;
        }

        /// <summary>
        /// Depends only on the type's full name, so every instance of the same section class gets
        /// the same ID.
        /// </summary>
        public string GetID()
        {
            return GetType().FullName.GetHashCode().ToString();
        }

        #endregion
    }
}
