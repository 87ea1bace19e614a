using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using OBNOZO.Engine;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Xunit;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// The project file a full run writes beside its output file, read back from its extracted
    /// entries.
    /// </summary>
    [Collection(AnalysisRun.Collection)]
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

        /// <summary>
        /// A project file as a run writes it: a folder's files, zipped.
        /// </summary>
        private string ProjectFile()
        {
            string contents = Path.Combine(run.Folder, "contents");
            Directory.CreateDirectory(contents);
            File.WriteAllText(Path.Combine(contents, "entry.xml"), "<entry />");
            string projectFile = Path.Combine(run.Folder, "saved.obnozo");
            Zip.CreateZip(contents, projectFile);
            return projectFile;
        }

        [Fact]
        public void ReportSettingsSavedInTheProjectFileReadBack()
        {
            string projectFile = ProjectFile();
            ProjectSerializer.SaveReportSettings(projectFile, "report", "columns", "a,b");
            ProjectSerializer.SaveReportSettings(projectFile, "report", "sort", "b");

            Assert.Equal("a,b", ProjectSerializer.LoadReportSettings(projectFile, "report", "columns"));
            Assert.Equal("b", ProjectSerializer.LoadReportSettings(projectFile, "report", "sort"));
        }

        [Fact]
        public void AnUpdateQueuedWhileTheProjectFileIsOpenElsewhereIsWrittenOnceItCloses()
        {
            string projectFile = ProjectFile();
            Task update;
            using (File.Open(projectFile, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                update = Task.Factory.StartNew(() => Zip.QueueEntryUpdate(projectFile, "Settings", "report.json", "kept"), TaskCreationOptions.LongRunning);
                Thread.Sleep(500);
            }
            Assert.True(update.Wait(TimeSpan.FromSeconds(30)));

            Assert.Equal("kept", Zip.ReadTextEntry(projectFile, "Settings", "report.json"));
        }

        [Fact]
        public void ReadingEntriesOfTheProjectFileLeavesItFreeForSavingSettings()
        {
            string projectFile = ProjectFile();
            Assert.Equal("<entry />", Encoding.UTF8.GetString(Zip.ReadFilefromZip(projectFile, "entry.xml")));
            Zip.ExtractEntries(projectFile, Path.Combine(run.Folder, "extracted"), new List<string> { "entry.xml" });

            var save = Task.Run(() => ProjectSerializer.SaveReportSettings(projectFile, "report", "columns", "a,b"));
            Assert.True(save.Wait(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ReadingTheSettingsOfAMissingProjectFileFailsInsteadOfWaiting()
        {
            var read = Task.Run(() => ProjectSerializer.LoadReportSettings(Path.Combine(run.Folder, "missing.obnozo"), "report", "columns"));

            var failure = Assert.Throws<AggregateException>(() => read.Wait(TimeSpan.FromSeconds(10)));
            Assert.IsType<FileNotFoundException>(failure.InnerException);
        }

        [Fact]
        public void EachApplicationsTreeViewIsBuiltFromItsOwnTree()
        {
            var first = new ObjectTree(new SharePointApplication { Enumerated = new object[0] });
            var second = new ObjectTree(new SharePointApplication { Enumerated = new object[0] });

            Assert.Same(first, first.GetTree().TargetObject);
            Assert.Same(second, second.GetTree().TargetObject);
        }

        [Fact]
        public void AResultThatCannotBeBuiltIsReportedAndNoProjectFileIsWritten()
        {
            // No application was loaded, so the model tree of the result cannot be built.
            var report = new AnalysisReport(run.CreateRequest(new AnalyzerContainer(), null, false), new ExecutionSummary[0],
                new NotificationCollection(null, 100, 100, 100, 100, 1000), null, new IVisitor[0], 0);
            string projectFile = Path.Combine(run.Folder, "out", "result.obnozo");

            Assert.ThrowsAny<Exception>(() => report.GetResultPackage());
            Assert.ThrowsAny<Exception>(() => report.Save(projectFile, false));
            Assert.False(File.Exists(projectFile));
        }
    }
}
