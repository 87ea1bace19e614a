/*
 * Feature flags with one bit each, so one value can hold any combination. For example, rules plus
 * inventory is 0x0020 | 0x0100 = 0x0120, and None (zero) means no feature.
 */
using System;

namespace OBNOZO.Engine.PortableSerializer
{
    [Flags]
    public enum SerializedOBNOZOFeature
    {
        None = 0x0000,
        RunCommandLineTools = 0x0001,
        RunInVisualStudio = 0x0002,
        RunClientApp = 0x0004,
        RunOnBuildServer = 0x0008,
        RunMSBuildTask = 0x0010,
        AnalysisWithRules = 0x0020,
        AnalysisWithMetric = 0x0040,
        AnalysisWithDependencies = 0x0080,
        AnalysisWithInventory = 0x0100,
        RunOnAzure = 0x0200
    }
}
