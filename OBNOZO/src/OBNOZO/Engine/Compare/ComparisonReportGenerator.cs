/*
 * Writes the comparison summary as an HTML report. It splits the output path into a folder and a
 * file name, and forwards the report engine's failure, progress, debug and info messages through
 * OnStatusMessage.
 */
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.ReportEngine;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;
using System;
using System.Collections.Generic;

namespace OBNOZO.Engine.Compare
{
    public class ComparisonReportGenerator
    {
        private void RaiseStatusMessage(string message)
        {
            OnStatusMessage.Raise(message);
        }

        public void GenerateReports(OBNOZOComparisonSummaryResult result, string outputFile)
        {
            var dir = ReportPaths.GetOutputDirectory(outputFile);
            var filename = ReportPaths.GetOutputFileName(outputFile);
            // HTML is the only format requested, so no other report files are written.
            var formats = new List<ReportOutputFormat>() { ReportOutputFormat.Html };
            var reportGenerator = new ReportGenerator(new List<string>() { }, null, null, formats, AnalysisType.Comparison);
            reportGenerator.ReportFailed += new Action<string>(r => RaiseStatusMessage(r));
            // The two counts are dropped; only the message text is passed on.
            reportGenerator.ReportGenerated += new Action<string, int, int>((r, i, j) => RaiseStatusMessage(r));
            reportGenerator.DebugMessage += new Action<string>(RaiseStatusMessage);
            reportGenerator.InfoMessage += (s) => RaiseStatusMessage(s);
            reportGenerator.GenerateReportsFromComparisonResult(result, dir,filename);
        }

        public event Action<string> OnStatusMessage;
    }
}
