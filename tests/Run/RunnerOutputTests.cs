using System;
using System.Collections.Generic;
using System.IO;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Sdk.Common;
using Xunit;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// The program run by the SDK's OBNOZORunner, as hosts run it (without a licence, so as the
    /// restricted analysis): the runner counts the findings of the JSON lines it reads, and finds
    /// the project file in the output folder it gave.
    /// </summary>
    public class RunnerOutputTests : IDisposable
    {
        private readonly AnalysisRun run = new AnalysisRun();

        public void Dispose()
        {
            Directory.Delete(run.Folder, true);
        }

        [Fact]
        public void TheRunnersCountsFromTheJsonLinesMatchTheProjectFileOfTheRun()
        {
            string output = Path.Combine(run.Folder, "Output");
            Directory.CreateDirectory(output);
            var progress = new List<int>();
            var packages = new List<string>();
            var fatal = new List<string>();
            var runner = new OBNOZORunner();
            runner.Progress = (message, percent) => progress.Add(percent);
            runner.PackageStatusChanged = (kind, package, message, percent) => packages.Add(package);
            runner.FatalErrorOccured = fatal.Add;

            // The XML report format is the hidden-string token S2070528295 (README).
            var result = runner.Run(OBNOZOCommonTool.OBNOZO, run.Package, null, "S2070528295", Path.Combine(run.Folder, "temp"), output, null, null);

            Assert.Empty(fatal);
            Assert.NotNull(result);
            Assert.Equal(Path.Combine(output, "Output.obnozo"), result.PathToProjectFile);
            Assert.Equal(100, progress[progress.Count - 1]);
            Assert.Contains("Demo.wsp", packages);
            var counted = runner.GetSummaryFromOutput();
            var saved = ProjectSerializer.ReadFromZIP(result.PathToProjectFile).GetAnalysisResult();
            Assert.Equal(
                new[] { saved.NumberOfCriticalErrors, saved.NumberOfErrors, saved.NumberOfCriticalWarnings, saved.NumberOfWarnings, saved.NumberOfMetrics, saved.NumberOfInventories, saved.NumberOfDependencies },
                new[] { counted.CriticalErrors, counted.Errors, counted.CriticalWarnings, counted.Warnings, counted.Metrics, counted.Inventories, counted.Dependencies });
            Assert.NotEqual(0, counted.Errors);
            Assert.NotEqual(0, counted.Metrics);
        }
    }
}
