/*
 * Bit flags for licensed capabilities that combine with OR. For example, RunCommandLineTools |
 * AnalysisWithRules is 1 + 32 = 33, and None sets no bit.
 */
using System;

namespace OBNOZO.Engine.Tillstand
{
    [Flags]
    public enum OBNOZOFeature
    {
        None = 0,
        RunCommandLineTools = 1 << 0,
        RunInVisualStudio = 1 << 1,
        RunClientApp = 1 << 2,
        RunOnBuildServer = 1 << 3,
        RunMSBuildTask = 1 << 4,
        AnalysisWithRules = 1 << 5,
        AnalysisWithMetric = 1 << 6,
        AnalysisWithDependencies = 1 << 7,
        AnalysisWithInventory = 1 << 8,
        RunOnAzure = 1 << 9,
        AnalysisAsReports = 1 << 10
    }
}
