using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CSharp;
using OBNOZO.Engine;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;
using OBNOZO.Tests.Wsp;
using Xunit;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// The engine keeps state of a run in statics (the model pipeline's loaded files, the SDK cache that
    /// a run's last step clears, the log): these runs go one at a time, apart from other tests.
    /// </summary>
    [CollectionDefinition(AnalysisRun.Collection, DisableParallelization = true)]
    public class AnalysisRunCollection
    {
    }

    /// <summary>
    /// The inputs of a run (a solution package with an assembly, and an assembly of its own) and a
    /// container's chain of steps run behind the licence check: the request goes to the step after
    /// the licence step, as a passed check leaves it.
    /// </summary>
    internal sealed class AnalysisRun
    {
        internal const string Collection = "Analysis runs";

        private const string SharePoint = @"
namespace Microsoft.SharePoint.Administration
{
    public class SPService { }
    public class SPWebApplication { }
    public class SPServer { }
    public enum SPJobLockType { None, ContentDatabase, Job }
    public class SPJobDefinition
    {
        public SPJobDefinition(string name, SPService service, SPServer server, SPJobLockType lockType) { }
        public SPJobDefinition(string name, SPWebApplication webApplication, SPServer server, SPJobLockType lockType) { }
    }
}";

        private const string Job = @"
using Microsoft.SharePoint.Administration;
namespace {0}
{{
    public class {1} : SPJobDefinition
    {{
        public {1}({2} parent) : base(""{1}"", parent, null, SPJobLockType.Job) {{ }}
    }}
}}";

        internal readonly string Folder = Path.Combine(Path.GetTempPath(), "obnozo-run-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        internal readonly string Package;
        internal readonly string Assembly;
        internal readonly List<Notification> Notifications = new List<Notification>();
        internal readonly List<string> Failures = new List<string>();
        internal IAnalysisReport Report;
        /// <summary>The inputs of the request; null gives the package and the assembly.</summary>
        internal List<IInputData> Inputs;

        /// <summary>
        /// Demo.wsp: the files of Data/Wsp with My.Demo.dll (a farm timer job); Demo.Jobs.dll: a web
        /// application timer job.
        /// </summary>
        internal AnalysisRun()
        {
            Directory.CreateDirectory(Folder);
            string sharePoint = Path.Combine(Folder, "Microsoft.SharePoint.dll");
            Compile(SharePoint, sharePoint, null);
            string packaged = Path.Combine(Folder, "My.Demo.dll");
            Compile(string.Format(Job, "My.Demo", "FarmJob", "SPService"), packaged, sharePoint);
            Assembly = Path.Combine(Folder, "Demo.Jobs.dll");
            Compile(string.Format(Job, "Demo.Jobs", "WebApplicationJob", "SPWebApplication"), Assembly, sharePoint);

            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            Package = Path.Combine(Folder, "Demo.wsp");
            CabWriter.Write(Package, Directory.GetFiles(data, "*", SearchOption.AllDirectories)
                .Select(f => new KeyValuePair<string, byte[]>(f.Substring(data.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'), File.ReadAllBytes(f)))
                .Concat(new[] { new KeyValuePair<string, byte[]>("My.Demo.dll", File.ReadAllBytes(packaged)) })
                .ToList(), true);
            File.Delete(packaged);
        }

        private static void Compile(string source, string output, string reference)
        {
            var parameters = new CompilerParameters { OutputAssembly = output };
            if (reference != null)
            {
                parameters.ReferencedAssemblies.Add(reference);
            }
            var results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.False(results.Errors.HasErrors, string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
        }

        /// <summary>
        /// The request AnalyzerContainer.Run makes of the two inputs.
        /// </summary>
        internal AnalysisRequest CreateRequest(AnalyzerContainer container, string settingsFile, bool skipProjectCreation)
        {
            return new AnalysisRequest(new AnalysisOptions
            {
                InputFiles = Inputs ?? new[] { Package, Assembly }.Select(file => (IInputData)new InputFile { FullSourcePath = file, FullSourceFolder = Folder, RootSearchFolder = Folder }).ToList(),
                OutputFile = Path.Combine(Folder, "out", "result.xml"),
                SettingsFile = settingsFile,
                TempDirectory = Path.Combine(Folder, "temp"),
                Licenses = new List<string>(),
                RequiredFeature = container.RequiredFeature,
                SkipProjectCreation = skipProjectCreation
            });
        }

        /// <summary>
        /// Runs the container's own chain (CreateRunner) from the step after the licence step to
        /// its end, and keeps the notifications, the failures and the finished report.
        /// </summary>
        internal AnalysisRun Analyse(AnalyzerContainer container, string settingsFile = null, bool skipProjectCreation = true)
        {
            IReportEvents runner = container.CreateRunner();
            runner.Subscribe(new Action<Notification>(notification => { lock (Notifications) { Notifications.Add(notification); } }));
            runner.Subscribe(new Action<ProcessingException>(exception => Failures.Add(exception.Message)));
            runner.Subscribe(new Action<IAnalysisReport>(report => Report = report));
            var request = CreateRequest(container, settingsFile, skipProjectCreation);
            request.SetStartTime();
            var afterLicenceCheck = (IEventHub<IAnalysisRequest, IAnalysisRequest, OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection>)runner.GetType()
                .GetField("_checkInput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(runner);
            afterLicenceCheck.Publish(request);
            Assert.Empty(Failures);
            Assert.NotNull(Report);
            Assert.Empty(Report.Exceptions.Select(summary => summary.Visitor + ": " + summary.Exception.GetBaseException()));
            return this;
        }

        internal IEnumerable<Notification> OfPackage(string file)
        {
            return Notifications.Where(n => n.ElementSummary.PackageName != null && Path.GetFileName(n.ElementSummary.PackageName) == Path.GetFileName(file));
        }
    }
}
