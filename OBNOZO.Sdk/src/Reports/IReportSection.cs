/*
 * Section contract: a section renders its own content, receives its index through SetIndex, and
 * exposes a sort order, an ID and a disabled flag. It also carries its own include and exclude
 * filters, like IReport.
 */
using System;

namespace OBNOZO.Sdk.Reports
{
    public interface IReportSection
    {
        string GetReportContent(int sectionIndex, object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);
        string GenerateContent(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);
        void SetIndex(int sectionCounter);
        string GetSectionHeaderInfo(object model, IReportToGenerate report);
        int OrderOverwrite { get; set; }
        bool IsDisabled { get; set; }
        int GetSortOrder();
        string GetID();
        string[] NotificationFilter { get; }
        string[] ExclusionNotificationFilter { get;  }
        bool ShowMinimalGrids { get;  }
    }
}
