using System;
using System.IO;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Sdk;
using Xunit;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// A settings file (-s) in a full run behind the licence check: a disabled analyzer and a
    /// disabled rule do not run, a rule gets its property, and input files matching the skip
    /// pattern are not analysed.
    /// </summary>
    public class SettingsRunTests : IDisposable
    {
        private readonly AnalysisRun run = new AnalysisRun();

        public void Dispose()
        {
            Directory.Delete(run.Folder, true);
        }

        [Fact]
        public void TheSettingsFileDisablesAnalyzersAndRulesConfiguresRulesAndSkipsInputFiles()
        {
            run.Analyse(new AnalyzerContainer(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Run", "Settings.xml"));

            Assert.DoesNotContain(run.Notifications, n => n is MetricNotification);
            Assert.DoesNotContain(run.Notifications, n => n.VisitorMetadata.CheckId == "SPC060210");
            // Without allowed company names the rule reports nothing; with them it reports Demo.wsp.
            Assert.Contains(run.Notifications, n => n.VisitorMetadata.CheckId == "SPC080103");
            Assert.NotEmpty(run.OfPackage(run.Package).OfType<RuleNotification>());
            Assert.Empty(run.OfPackage(run.Assembly));
            Assert.Equal(new[] { run.Package }, run.Report.Request.InputFiles.Select(input => input.FullSourcePath));
        }
    }
}
