using System;
using System.IO;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Sdk;
using Xunit;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// The project file a full run writes beside its output file, read back from its extracted
    /// entries.
    /// </summary>
    public class ProjectFileTests : IDisposable
    {
        private readonly AnalysisRun run = new AnalysisRun();

        public void Dispose()
        {
            Directory.Delete(run.Folder, true);
        }

        [Fact]
        public void TheProjectFileReadsBackWithTheRunsNotificationsAndCounts()
        {
            run.Analyse(new AnalyzerContainer(), skipProjectCreation: false);
            string projectFile = Path.Combine(run.Folder, "out", "result.obnozo");
            Assert.Equal(projectFile, run.Report.GeneratedProjectFile);
            string extracted = Path.Combine(run.Folder, "extracted");

            ProjectSerializer.ExtractProjectToFolder(projectFile, extracted, true);
            OBNOZOAnalysisResult read = ProjectSerializer.ReadResultFromExtractedProject(extracted);

            // Every finding comes back with its check and its severity.
            Assert.Equal(
                run.Notifications.OfType<RuleNotification>().Select(n => n.VisitorMetadata.CheckId + " " + n.Severity).OrderBy(s => s),
                read.RuleNotifications.Select(n => n.CheckId + " " + n.Severity.ToString().Replace("Informational", "Information")).OrderBy(s => s));
            Assert.Equal(run.Notifications.OfType<MetricNotification>().Count(), read.MetricNotifications.Length);
            Assert.Equal(run.Notifications.OfType<OBNOZO.Sdk.Dependencies.DependencyNotification>().Count(), read.DependencyNotifications.Length);
            Assert.Equal(run.Notifications.OfType<InventoryNotification>().Count(), read.InventoryNotifications.Length);
            Assert.DoesNotContain(read.MetricNotifications, n => n.Severity == SerializedNotificationSeverity.None);
            var header = ProjectSerializer.ReadFromFolder(extracted).GetAnalysisResult();
            Assert.Equal(run.Notifications.Count(n => n is RuleNotification && n.Severity == Severity.Error), header.NumberOfErrors);
            Assert.Equal(read.MetricNotifications.Length, header.NumberOfMetrics);
            Assert.Equal(new[] { run.Package, run.Assembly }, header.SourceFiles.Select(f => f.Filename));
        }
    }
}
