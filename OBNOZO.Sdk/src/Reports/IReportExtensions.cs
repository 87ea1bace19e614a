/*
 * Extension methods that read a report's ReportMetadataAttribute by reflection and return its
 * fields, falling back to empty text, Int32.MaxValue or AnalysisType.None when the attribute is
 * absent. Each lookup passes inherit false, so only an attribute placed directly on the report's
 * own class is found.
 */
using System;
using System.Linq;

namespace OBNOZO.Sdk.Reports
{
    public static class IReportExtensions
    {
        public static string GetShortName(this IReport report)
        {
            ReportMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
            if (attr != null)
            {
                // Short name falls back to the display title; example: ShortName null and
                // DisplayName "Summary" gives "Summary".
                if (!String.IsNullOrEmpty(attr.ShortName))
                    return attr.ShortName;
                else
                    return GetTitle(report);
            }
            return "";
        }

        public static int GetReportOrder(this IReport report)
        {
            ReportMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
            // The order counts only when a short name is set; otherwise Int32.MaxValue places the
            // report after all ordered ones in an ascending sort.
            if (attr != null && !String.IsNullOrEmpty(attr.ShortName))
                return attr.ReportOrder;
            else
                return Int32.MaxValue;
        }

        public static string GetTitle(this IReport report)
        {
            ReportMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
            if (attr != null)
                return attr.DisplayName;
            // Empty string when the attribute is missing; if the attribute exists without a
            // DisplayName, null comes back instead.
            return "";
        }
        public static string GetDescription(this IReport report)
        {
            ReportMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
            if (attr != null)
                return attr.Description;
            return "";
        }
        public static AnalysisType GetAnalysisType(this IReport report)
        {
            ReportMetadataAttribute attr = report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
            if (attr != null)
                return attr.AnalysisType;
            return AnalysisType.None;
        }        
    }
}
