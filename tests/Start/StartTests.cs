/*
 * Starts OBNOZO.exe as a child process (through mono when the tests run on Mono) and checks its
 * exit code and standard output for missing, invalid, oversized and unknown arguments and for real
 * packages built with CabWriter. FeatureFoundRule, which lives in the test assembly beside the
 * program, is loaded by the engine and turns the start-check package into a finding of severity
 * Error. Each test instance works in its own temp folder that holds a placeholder package.wsp, and
 * Dispose deletes that folder. The last test parses arguments in-process and runs an
 * AnalyzerContainer whose runner only records the request it is given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Engine.ArgumentValidation;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Rules;
using OBNOZO.Tests.Wsp;
using Xunit;

namespace OBNOZO.Tests.Start
{
    /// <summary>
    /// Empty group type that the metadata of FeatureFoundRule names.
    /// </summary>
    public class StartCheckGroup : IVisitorGroup
    {
    }

    /// <summary>
    /// A rule in an assembly beside the program (the test assembly): the engine loads and runs it.
    /// It reports only the features of this test's package, so runs of other tests stay clean.
    /// </summary>
    [RuleMetadata(typeof(StartCheckGroup), CheckId = "STA0001", DisplayName = "Feature found", Message = "Feature {0} found", DefaultSeverity = Severity.Error)]
    public class FeatureFoundRule : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // The package name is compared exactly, so capitals.WSP and circular.wsp produce no
            // STA0001 findings.
            if (target.GetSummary(null).PackageName == "start-check.wsp")
            {
                // {0} takes the model's type name, not the feature's own name.
                Notify(target, string.Format(this.MessageTemplate(), target.GetType().Name), notifications);
            }
        }
    }

    /// <summary>
    /// The program's start: OBNOZO.exe run as a process, as a user or OBNOZORunner starts it.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Eight hex digits of a GUID keep the folders of parallel test instances apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obnozo-start-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly string package;

        public StartTests()
        {
            Directory.CreateDirectory(folder);
            package = Path.Combine(folder, "package.wsp");
            // The placeholder is plain text, not a cabinet; the tests that use it need only a path
            // that exists.
            File.WriteAllText(package, "not a cabinet");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Returns the exit code and the captured standard output; standard error is not read.
        /// </summary>
        private static Tuple<int, string> RunProgram(params string[] arguments)
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OBNOZO.exe");
            // Each argument is wrapped in quotes so paths with spaces stay whole; an argument that
            // contains a quote would split.
            string quoted = string.Join(" ", arguments.Select(a => "\"" + a + "\""));
            bool onMono = Type.GetType("Mono.Runtime") != null;
            // On Mono, the program path becomes mono's first argument, followed by the quoted
            // arguments.
            var start = new ProcessStartInfo(onMono ? "mono" : program, onMono ? "\"" + program + "\" " + quoted : quoted)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // The output is read to the end before waiting, so the child never blocks on a
                // full pipe while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return Tuple.Create(process.ExitCode, output);
            }
        }

        [Fact]
        public void WithoutArgumentsTheHelpIsPrintedAndTheExitCodeIs2()
        {
            // With no arguments at all, the help text, which lists the -i option, is printed.
            var run = RunProgram();

            Assert.Equal(ExitCodes.ValidationError, run.Item1);
            Assert.Contains("-i, --inputfiles", run.Item2);
        }

        [Fact]
        public void ArgumentsFailingValidationGiveExitCode2AndTheValidationMessage()
        {
            // The output path is relative, and the message quotes it.
            var run = RunProgram("-i", package, "-o", "relative.xml", "-t", folder);

            Assert.Equal(ExitCodes.ValidationError, run.Item1);
            Assert.Contains("relative.xml", run.Item2);
            Assert.Contains("must be absolute", run.Item2);
        }

        [Fact]
        public void AnOptionValueTooLargeForItsTypeGivesExitCode2AndTheHelp()
        {
            // The value of -v cannot be parsed, so the help is printed instead of a validation
            // message.
            var run = RunProgram("-i", package, "-o", Path.Combine(folder, "out", "result.xml"), "-t", folder, "-v", "9999999999");

            Assert.Equal(ExitCodes.ValidationError, run.Item1);
            Assert.Contains("-i, --inputfiles", run.Item2);
        }

        [Fact]
        public void ReportFormatsComeFromTheROptionAndAnUnknownOneIsAValidationError()
        {
            string output = Path.Combine(folder, "out", "result.xml");

            // A format given by its plain name is not recognised.
            var unknown = RunProgram("-i", package, "-o", output, "-t", folder, "-r", "HTML");
            // The error text and the format names are hidden strings: their tokens (README).
            Assert.Equal(ExitCodes.ValidationError, unknown.Item1);
            Assert.Contains("S2070523160", unknown.Item2);

            // Two formats are separated by ';'; with -p the run ends without error even though
            // package.wsp is not a cabinet.
            var known = RunProgram("-i", package, "-o", output, "-t", folder, "-p", "-r", "S2070528295;S2070523141");
            Assert.Equal(ExitCodes.NoError, known.Item1);
            Assert.Contains("Reports format: after processingXML PDF", known.Item2);
            Assert.Contains("\"Type\":\"SUMMARY\"", known.Item2);
        }

        [Fact]
        public void AFindingOfSeverityErrorGivesExitCode1AndTheProjectFile()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            string solution = Path.Combine(folder, "start-check.wsp");
            // Cabinet entry names use backslashes and are mapped to the local separator only to
            // read the data files.
            CabWriter.Write(solution, new[] { "manifest.xml", @"Feature1\Feature.xml", @"Feature1\Elements.xml" }
                .Select(name => new KeyValuePair<string, byte[]>(name, File.ReadAllBytes(Path.Combine(data, name.Replace('\\', Path.DirectorySeparatorChar)))))
                .ToList(), false);

            var run = RunProgram("-i", solution, "-o", Path.Combine(folder, "out", "result.xml"), "-t", folder);

            // STA0001 has severity Error, which gives this exit code.
            Assert.Equal(ExitCodes.DefectsWhereFound, run.Item1);
            Assert.Contains("\"CheckId\":\"STA0001\"", run.Item2);
            // The project file is written beside the output, named after it: result.xml gives
            // result.obnozo.
            Assert.True(File.Exists(Path.Combine(folder, "out", "result.obnozo")));
        }

        /// <summary>
        /// An input is loaded by the loader of its extension whatever the extension's letter case.
        /// </summary>
        [Fact]
        public void AnInputWithItsExtensionInCapitalsIsAnalysed()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            string solution = Path.Combine(folder, "capitals.WSP");
            // Every data file is added under its path relative to Data/Wsp, with backslashes as in
            // a cabinet; the +1 skips the separator after the folder.
            CabWriter.Write(solution, Directory.GetFiles(data, "*", SearchOption.AllDirectories)
                .Select(f => new KeyValuePair<string, byte[]>(f.Substring(data.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'), File.ReadAllBytes(f)))
                .ToList(), false);

            var run = RunProgram("-i", solution, "-o", Path.Combine(folder, "out", "result.xml"), "-t", folder);

            Assert.Equal(ExitCodes.DefectsWhereFound, run.Item1);
            Assert.Contains("\"Type\":\"Notification\"", run.Item2);
        }

        [Fact]
        public void AFeatureDependingOnItselfIsReportedAsACircularDependency()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            // The inserted ActivationDependency names Feature1 itself, which closes the cycle.
            string feature = File.ReadAllText(Path.Combine(data, "Feature1", "Feature.xml")).Replace("<ElementManifests>",
                "<ActivationDependencies><ActivationDependency FeatureId=\"{2f5c3f7e-1d2b-4c3a-9f8e-7a6b5c4d3e2f}\" /></ActivationDependencies><ElementManifests>");
            string solution = Path.Combine(folder, "circular.wsp");
            CabWriter.Write(solution, new List<KeyValuePair<string, byte[]>>
            {
                new KeyValuePair<string, byte[]>("manifest.xml", File.ReadAllBytes(Path.Combine(data, "manifest.xml"))),
                new KeyValuePair<string, byte[]>(@"Feature1\Feature.xml", System.Text.Encoding.UTF8.GetBytes(feature)),
                new KeyValuePair<string, byte[]>(@"Feature1\Elements.xml", File.ReadAllBytes(Path.Combine(data, "Feature1", "Elements.xml")))
            }, false);

            var run = RunProgram("-i", solution, "-o", Path.Combine(folder, "out", "result.xml"), "-t", folder, "-p");

            Assert.Contains("\"CheckId\":\"SPC017415\"", run.Item2);
            Assert.Contains("\"Type\":\"SUMMARY\"", run.Item2);
        }

        [Fact]
        public void OptionsReachTheAnalysisRequestUnderTheirOwnNames()
        {
            // Only its path must reach the request, so its content does not matter.
            string library = Path.Combine(folder, "library.dll");
            File.WriteAllText(library, "not an assembly");
            string output = Path.Combine(folder, "out", "result.xml");
            string settings = Path.Combine(folder, "rules.xml");
            var arguments = new BaseOutputConsoleArguments();
            // The two inputs are joined with ';' and must come back as two input files, in the
            // same order.
            Assert.True(new CommandLineParser().ParseArguments(new[] { "-i", package + ";" + library, "-o", output, "-s", settings, "-t", folder, "-p", "-r", "S2070528295" }, arguments));
            // Parsed values are copied into the container; the licence keys and report types are
            // set directly.
            var container = new SubmittingContainer
            {
                SourceFiles = arguments.InputFiles,
                OutputFile = arguments.OutputFile,
                SettingsFile = arguments.SettingsFile,
                TempDirectory = arguments.TempDirectory,
                SkipProjectCreation = arguments.SkipProjectCreation,
                LicenseKeys = new List<string> { "customer.lic" },
                ReportGeneratorTypes = new[] { ReportOutputFormat.XML }
            };

            // Run submits the request to RecordingRunner, so nothing is analysed.
            container.Run();

            IAnalysisRequest request = container.Runner.Request;
            Assert.Equal(new[] { package, library }, request.InputFiles.Select(input => input.FullSourcePath));
            Assert.Equal(output, request.OutputFile);
            Assert.Equal(settings, request.SettingsFile);
            // StartsWith, because the request's temp directory may lie beneath the folder that was
            // given.
            Assert.StartsWith(folder, request.TempDirectory);
            Assert.True(request.SkipProjectCreation);
            Assert.Equal(new[] { "customer.lic" }, request.Licenses);
            Assert.Equal(new[] { ReportOutputFormat.XML }, request.GeneratorTypes);
        }

        private sealed class SubmittingContainer : AnalyzerContainer
        {
            internal readonly RecordingRunner Runner = new RecordingRunner();

            /// <summary>
            /// Run obtains its runner here, so returning the recorder diverts the submitted request
            /// to it.
            /// </summary>
            internal override IReportEvents CreateRunner()
            {
                return Runner;
            }
        }

        /// <summary>
        /// Keeps the request the container submits instead of analysing it.
        /// </summary>
        private sealed class RecordingRunner : IReportEvents
        {
            /// <summary>
            /// Stays null until Submit is called.
            /// </summary>
            internal IAnalysisRequest Request;

            public void Submit(IAnalysisRequest request) { Request = request; }
            public string GetSessionId() { return "session"; }
            /// <summary>
            /// Subscriptions are ignored, so no report, error, notification or status event ever
            /// reaches a handler.
            /// </summary>
            public void Subscribe(Action<IAnalysisReport> handler) { }
            public void Unsubscribe(Action<IAnalysisReport> handler) { }
            public void Subscribe(Action<ValidationErrorCollection> handler) { }
            public void Unsubscribe(Action<ValidationErrorCollection> handler) { }
            public void Subscribe(Action<ProcessingException> handler) { }
            public void Unsubscribe(Action<ProcessingException> handler) { }
            public void Subscribe(Action<Notification> handler) { }
            public void Unsubscribe(Action<Notification> handler) { }
            public void Subscribe(Action<ExecutionStatusMessage> handler) { }
            public void Unsubscribe(Action<ExecutionStatusMessage> handler) { }
            public void Subscribe(Action<string> handler) { }
            public void Unsubscribe(Action<string> handler) { }
        }
    }
}
