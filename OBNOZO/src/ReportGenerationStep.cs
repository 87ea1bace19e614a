/*
 * Computation step that renders the reports and sections given at construction instead of the
 * report plug-ins found beside the engine.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.ReportEngine;
using OBNOZO.Sdk.Reports;

internal sealed class ReportGenerationStep : ReportPaths
{
    private readonly AnalysisType analysisType;
    private readonly IReport[] reports;
    private readonly IReportSection[] sections;

    internal ReportGenerationStep(AnalysisType analysisType, IReport[] reports, IReportSection[] sections)
        : base(analysisType)
    {
        this.analysisType = analysisType;
        this.reports = reports ?? new IReport[0];
        this.sections = sections ?? new IReportSection[0];
    }

    protected override List<ReportToGenerate> LoadReports()
    {
        return new ReportLoader().CompineReportsAndSections(this.reports.ToList(), this.sections.ToList(), this.analysisType);
    }
}
