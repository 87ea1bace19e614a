/*
 * Loads every analysis-result report and its sections from the engine's own folder, across all
 * five types that CompositeAnalysis expands to.
 */
using OBNOZO.Sdk.Reports;
using System.Collections.Generic;

namespace OBNOZO.Engine.ReportEngine
{
    public static class ReportLoaderWrapper
    {
        public static IEnumerable<ReportToGenerate> LoadAnalysisResultReports()
        {
            var loader = new ReportLoader();
            return loader.LoadReportsAndSections<IAnalysisResultReport, IAnalysisResultReportSection>(null, AnalysisType.CompositeAnalysis);
        }
    }
}
