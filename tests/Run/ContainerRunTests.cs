using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Rules;
using Xunit;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// Each analyzer container's chain, behind the licence check, over a solution package and an
    /// assembly: the container runs the visitors of its own kind, over both inputs and the assembly
    /// inside the package.
    /// </summary>
    [Collection(AnalysisRun.Collection)]
    public class ContainerRunTests : IDisposable
    {
        private readonly AnalysisRun run = new AnalysisRun();

        public void Dispose()
        {
            Directory.Delete(run.Folder, true);
        }

        [Theory]
        [InlineData(typeof(RulesAnalyzer), typeof(RuleNotification))]
        [InlineData(typeof(RulesAnalyzerCommunity), typeof(RuleNotification))]
        [InlineData(typeof(MetricsAnalyzer), typeof(MetricNotification))]
        [InlineData(typeof(DependenciesAnalyzer), typeof(DependencyNotification))]
        [InlineData(typeof(InventoryAnalyzer), typeof(InventoryNotification))]
        public void EachContainerRunsTheVisitorsOfItsKind(Type container, Type kind)
        {
            run.Analyse((AnalyzerContainer)Activator.CreateInstance(container));

            Assert.All(run.Notifications, n => Assert.IsAssignableFrom(kind, n));
            Assert.NotEmpty(run.OfPackage(run.Package));
            Assert.NotEmpty(run.OfPackage(run.Assembly));
            Assert.Equal(run.Notifications.Count, run.Report.Count());
        }

        [Fact]
        public void TheFullContainerRunsEveryKindAndFindsTheTimerJobsOfBothAssemblies()
        {
            run.Analyse(new AnalyzerContainer());

            Assert.Equal(new[] { typeof(DependencyNotification), typeof(InventoryNotification), typeof(MetricNotification), typeof(RuleNotification) },
                run.Notifications.Select(n => n.GetType()).Distinct().OrderBy(t => t.Name));
            // The farm job lies in the assembly inside the package, the web application job in the assembly given alone.
            Assert.Contains(run.OfPackage(run.Package), n => n.VisitorMetadata.CheckId == "SPC060210" && n.ElementSummary.PackageName == "Demo.wsp");
            Assert.DoesNotContain(run.OfPackage(run.Assembly), n => n.VisitorMetadata.CheckId == "SPC060210");
            Assert.Contains(run.OfPackage(run.Assembly), n => n.VisitorMetadata.CheckId == "SPM010521");
        }

        /// <summary>
        /// The community container is run by the worker only under the program's own names.
        /// </summary>
        [Fact]
        public void TheWorkerRefusesTheCommunityContainerOutsideTheProgram()
        {
            var arguments = new BaseOutputConsoleArguments();
            Assert.True(new CommandLineParser().ParseArguments(new[] { "-i", run.Package, "-o", Path.Combine(run.Folder, "result.xml") }, arguments));

            Assert.ThrowsAny<Exception>(() => new OBNOZOWorker(typeof(RulesAnalyzerCommunity).FullName, arguments));
        }

        /// <summary>
        /// An input folder goes to the folder loader beside the engine (CustomFolderLoader), and
        /// the package its model points to is loaded by the part loaders and analysed.
        /// </summary>
        [Fact]
        public void ThePackageAFolderLoadersModelPointsToIsAnalysed()
        {
            string folder = Path.Combine(run.Folder, CustomFolderLoader.FolderName);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Nested.txt"), run.Package);
            run.Inputs = new List<IInputData> { new InputFolder { FullSourcePath = folder, FullSourceFolder = folder, RootSearchFolder = folder } };

            run.Analyse(new AnalyzerContainer());

            Assert.NotEmpty(run.OfPackage(run.Package).OfType<RuleNotification>());
        }
    }
}
