/*
 * Reads a report section's ReportSectionMetadataAttribute by reflection to give its title,
 * description and analysis type, returning empty text or AnalysisType.None when the section class
 * carries no attribute directly.
 */
using System.Linq;

namespace OBNOZO.Sdk.Reports
{
    public static class IReportSectionExtensions
    {
        public static string GetTitle(this IReportSection report)
        {
            ReportSectionMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false).FirstOrDefault() as ReportSectionMetadataAttribute;
            if (attr != null)
                return attr.DisplayName;
            return "";
        }
        public static string GetDescription(this IReportSection report)
        {
            ReportSectionMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false).FirstOrDefault() as ReportSectionMetadataAttribute;
            if (attr != null)
                return attr.Description;
            return "";
        }
        public static AnalysisType GetAnalysisType(this IReportSection report)
        {
            ReportSectionMetadataAttribute attrSection = report.GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false).FirstOrDefault() as ReportSectionMetadataAttribute;
            if (attrSection != null)
            {
                // A section-level overwrite other than None wins over anything the parent report
                // declares.
                if (attrSection.AnalysisTypeOverwrite != AnalysisType.None)
                    return attrSection.AnalysisTypeOverwrite;
                
                // Otherwise the analysis type comes from the ReportMetadataAttribute of the report
                // class named in ParentReportType, so a section without its own attribute gives
                // None even if its parent has one.
                ReportMetadataAttribute attrParent = attrSection.ParentReportType.GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
                if (attrParent != null)
                    return attrParent.AnalysisType;
            }
            return AnalysisType.None;
        }            
    }
}
