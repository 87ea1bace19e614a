/*
 * Maps an analysis comparison result to the view model that renders it, either for a whole report
 * or for one report section. Two result shapes are recognised: a summary across several
 * applications and a summary for a single application. Each is passed on together with this report
 * or the given section.
 */
using System;
using OBNOZO.Sdk.Reports;
using System.Resources;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Reports.Engine.DiagramGenerator;

namespace OBNOZO.Reports.Engine
{
    public abstract class ComparisonResultReport : Report
    {
        protected ComparisonResultReport()
        {
        }

        public override IReportViewModel GetReportViewModel(Object result, IReportToGenerate reportToGenerate, ReportOutputFormat outputFormat)
        {
            if (result is OBNOZOComparisonSummaryResult)
                return new ComparisonResultViewModel(result as OBNOZOComparisonSummaryResult, this, reportToGenerate);

            if (result is OBNOZOComparisonApplicationSummaryResult)
                return new ComparisonApplicationResultViewModel(result as OBNOZOComparisonApplicationSummaryResult, this, reportToGenerate);

            // Any other result type yields null, so callers must be ready to get no view model.
            return null;
        }

        public override IReportViewModel GetReportSectionViewModel(Object result, IReportToGenerate reportToGenerate, IReportSection reportSection)
        {
            if (result is OBNOZOComparisonSummaryResult)
                return new ComparisonResultViewModel(result as OBNOZOComparisonSummaryResult, reportSection, reportToGenerate);

            if (result is OBNOZOComparisonApplicationSummaryResult)
                return new ComparisonApplicationResultViewModel(result as OBNOZOComparisonApplicationSummaryResult, reportSection, reportToGenerate);

            return null;
        }
    }
}
