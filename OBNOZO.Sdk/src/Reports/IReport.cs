/*
 * Report contract that produces output as strings in parts: template start and end, header,
 * content and footer. Each part is given the model, the output format, the report to generate and
 * a log callback. It also builds view models for the report or for one section, and
 * GetFilteredResult narrows a result by include and exclude notification filters. The report
 * generator sets the output formats, lets each report prepare the analysis result
 * (PostProcessModel) or the comparison result (BuildSummaryPages), then renders it.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Sdk.Reports
{
    public interface IReport
    {
        string GetTemplateStart(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);
        
        string GetTemplateEnd(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);

        string GetReportHeader(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);

        string GetReportContent(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);

        string GetReportFooter(object model, ReportOutputFormat outputFormat, IReportToGenerate report, Action<string> logMessage);

        string[] NotificationFilter { get; }
        string[] ExclusionNotificationFilter { get; }
        bool ShowMinimalGrids { get; }

        IReportViewModel GetReportViewModel(object model, IReportToGenerate reportToGenerate, ReportOutputFormat outputFormat);
        IReportViewModel GetReportSectionViewModel(object result, IReportToGenerate reportToGenerate, IReportSection reportSection);
        object GetFilteredResult(object obnoZoAnalysisResult, string[] notificationFilter, string[] exclusionNotificationFilter);

        IEnumerable<ReportOutputFormat> OutputFormats { get; set; }
        void PostProcessModel(object analysisResult);
        void BuildSummaryPages(object comparisonSummaryResult);
    }
}
