/*
 * Base of the reports over one analysis result: the whole report and each of its sections are
 * rendered from an AnalysisResultReportViewModel of that result, given this report or the section.
 */
using System;
using OBNOZO.Sdk.Reports;
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Reports.Engine
{
    public abstract class AnalysisResultReport : Report
    {
        protected AnalysisResultReport()
        {
        }

        public override IReportViewModel GetReportViewModel(Object result, IReportToGenerate reportToGenerate, ReportOutputFormat outputFormat)
        {
            return new AnalysisResultReportViewModel(result as OBNOZOAnalysisResult, this, reportToGenerate);
        }

        public override IReportViewModel GetReportSectionViewModel(Object result, IReportToGenerate reportToGenerate, IReportSection reportSection)
        {
            return new AnalysisResultReportViewModel(result as OBNOZOAnalysisResult, reportSection, reportToGenerate);
        }
    }
}
