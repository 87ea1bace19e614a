/*
 * Prepares the reports to generate. It first sorts each report's sections by GetSortOrder. If a
 * configuration file is given and it defines reports, only reports that are named there and not
 * disabled are kept. Each configured section gets its order override and disabled flag, disabled
 * sections are removed, and the sections are sorted again. Without that configuration every report
 * is returned, with only the sorting applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OBNOZO.Engine.Analysis.Configuration.Loader;
using OBNOZO.Sdk.Reports;

internal sealed class ReportConfigurator
{
    public ReportConfigurator()
    {
    }

    internal List<ReportToGenerate> ApplyReportConfiguration(List<ReportToGenerate> reportsToGenerate, string configurationFile)
    {
        // That run just sorting of the report section
        foreach (var report in reportsToGenerate)
        {
            // List.Sort is not stable, so sections with equal sort orders may swap places.
            report.Sections.Sort(this.CompareSections);
        }

        // A null or empty path means sorting only.
        if (string.IsNullOrEmpty(configurationFile))
        {
            return reportsToGenerate;
        }

        var configuration = ConfigurationWrapper.LoadConfiguration(configurationFile);
        // A missing or empty Reports list leaves the reports unfiltered.
        if (configuration.Reports == null || !ArrayHelpers.HasElements(configuration.Reports))
        {
            return reportsToGenerate;
        }

        var r = this.ApplyConfiguration(reportsToGenerate, configuration);
        foreach (var report in r)
        {
            // Sorted a second time because order overrides were applied after the first sort.
            report.Sections.Sort(this.CompareConfiguredSections);
        }

        return r;
    }

    private List<ReportToGenerate> ApplyConfiguration(List<ReportToGenerate> reportsToGenerate, OBNOZOSettings configuration)
    {
        var result = new List<ReportToGenerate>();

        foreach (var report in reportsToGenerate)
        {
            var reportConfiguration = configuration.Reports.FirstOrDefault(x => x.Name == report.DisplayName);
            // Reports not named in the configuration are dropped here, unlike on the unconfigured
            // path.
            if (reportConfiguration == null || reportConfiguration.Disabled)
            {
                continue;
            }

            foreach (var section in report.Sections)
            {
                if (reportConfiguration.ReportSections != null)
                {
                    var configSection =
                        reportConfiguration.ReportSections.FirstOrDefault(x => x.Name == section.GetID());
                    if (configSection != null)
                    {
                        // A negative Order keeps the existing order: -1 leaves OrderOverwrite
                        // untouched, while 0 sets it to 0.
                        if (configSection.Order >= 0)
                        {
                            section.OrderOverwrite = configSection.Order;
                        }

                        // The flag is copied in both directions, so Disabled = false clears an
                        // earlier disabled state.
                        section.IsDisabled = configSection.Disabled;
                    }
                }
            }

            // Sections without a matching entry keep whatever IsDisabled value they already had.
            report.Sections = report.Sections.Where(x => !x.IsDisabled).ToList();
            result.Add(report);
        }

        return result;
    }

    private int GetSortOrder(IReportSection o) => o.GetSortOrder();

    private int CompareSections(IReportSection x, IReportSection y) => GetSortOrder(x).CompareTo(GetSortOrder(y));

    private int CompareConfiguredSections(IReportSection x, IReportSection y) => GetSortOrder(x).CompareTo(GetSortOrder(y));
}
