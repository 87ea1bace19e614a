/*
 * Binds an IReport to its sections and analysis type, and names the output prefix and display
 * text. Its view-model methods omit the IReportToGenerate argument that the IReport versions take.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Reports
{
    public interface IReportToGenerate
    {
        IReport Report { get; set; }
        List<IReportSection> Sections { get; set; }
        AnalysisType AnalysisType { get; set; }
        string ReportFilenamePrefix { get; }
        string DisplayName { get; }
        string Description { get; }

        IReportViewModel GetReportViewModel(object model, ReportOutputFormat outputFormat);
        IReportViewModel GetReportSectionViewModel(object result, IReportSection reportSection);
    }

    
}
