using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using OBNOZO.CodeAnalyzer;
using OBNOZO.Sdk.Common;
using OBNOZO.Tests.Wsp;
using Xunit;

namespace OBNOZO.Tests.Library
{
    /// <summary>
    /// The library and the SDK runner start the program beside them (OBNOZO.exe in the test
    /// output, found through Registration) as a child process.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Packs the files under Data/Wsp into name.wsp in a new folder and returns its path.
        /// </summary>
        internal static string Package(string name)
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            var files = Directory.GetFiles(data, "*", SearchOption.AllDirectories)
                .Select(f => new KeyValuePair<string, byte[]>(f.Substring(data.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'), File.ReadAllBytes(f)))
                .ToList();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            CabWriter.Write(Path.Combine(folder, name), files, true);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Runs the analysis as a host does. It runs on a thread of its own, whose synchronization
        /// context the library sets; Mono's WinForms binds that context to the first thread that
        /// makes one, so this is the only test that does, and it needs a display (xvfb-run). A
        /// licence file lies beside the program, as README tells users to place one.
        /// </summary>
        [Fact]
        public void HostGetsTheProgramsProgressNotificationsAndResult()
        {
            string input = Package(CustomSolutionRule.PackageName);
            string license = Path.Combine(Path.GetDirectoryName(typeof(SharePointCodeAnalysis).Assembly.Location), "MadeUp.lic");
            File.WriteAllText(license, "-----BEGIN CERTIFICATE-----not a licence");
            var events = new List<string>();
            OBNOZOCodeAnalysisResult result = null;
            var host = new Thread(() =>
            {
                var analysis = new SharePointCodeAnalysis();
                analysis.InputFiles = new[] { input };
                analysis.OutputFile = Path.Combine(Path.GetDirectoryName(input), "Output", "Result");
                // The XML report format is the hidden-string token the program compares with.
                analysis.Reports = new[] { "S2070528295" };
                analysis.ProgressMessage += (message, percent) => events.Add("progress " + percent + " " + message);
                analysis.NotificationAdded += n => events.Add("notification " + n.GroupId + " " + n.Severity + " " + n.Message);
                analysis.PackageStatusChanged += p => events.Add("package " + p.PackageName + " " + p.PercentComplete);
                analysis.FatalErrorOccured += message => events.Add("fatal " + message);
                analysis.AnalysisFinished += r => result = r;
                analysis.Run();
            });
            host.Start();
            host.Join();
            File.Delete(license);

            Assert.DoesNotContain(events, e => e.StartsWith("fatal "));
            Assert.Contains(events, e => e.StartsWith("progress ") && new[] { 0, 2, 4 }.All(p => !e.StartsWith("progress " + p + " ")));
            Assert.Contains(events, e => e.StartsWith("package " + CustomSolutionRule.PackageName + " "));
            Assert.Contains(events, e => e.StartsWith("notification Rule Warning "));
            Assert.NotNull(result);
            Assert.Equal(events.Count(e => e.StartsWith("notification Rule Warning ")), result.Warnings);
            Assert.Contains(result.Reports, r => r.Filename.EndsWith("Result.obnozo"));
        }

        [Fact]
        public void MissingInputFileRaisesFatalErrorOccured()
        {
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Missing.wsp");
            var messages = new List<string>();
            var runner = new OBNOZORunner();
            runner.FatalErrorOccured = messages.Add;

            runner.Run(OBNOZOCommonTool.OBNOZO, missing, null, "S2070528295", null, null, null, null);

            Assert.Contains(messages, m => m.Contains("Missing.wsp"));
        }
    }
}
