/*
 * Builds a real .wsp from the Data/Wsp files plus an assembly compiled at run time, loads it
 * through the model pipeline, runs the loaded visitors over each enumerated model element, and
 * checks what each kind of visitor reports. Each test calls Analyse, which calls LoadPackage.
 * LoadPackage compiles three sources in order: the SharePoint types, then the settings library,
 * then the code that references both, so that each reference exists on disk when it is needed. The
 * settings library goes into a lib subfolder and the package holds only My.Demo.dll, so the
 * RowLimit test expects the value read from that library to come out as unknown. The settings-file
 * test filters the visitors before calling Analyse, so only the enabled ones run.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.CSharp;
using OBNOZO.Engine;
using OBNOZO.Engine.Analysis.Configuration.Loader;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.WSP;
using OBNOZO.Tests.Wsp;
using Xunit;

namespace OBNOZO.Tests.Visitors
{
    /// <summary>
    /// Behind the licence check: the solution package of Data/Wsp, its feature made farm scoped
    /// and its assembly a small compiled one with two timer jobs, loaded by the model pipeline;
    /// the rule, metric, dependency and inventory visitors loaded from their assemblies by the
    /// program's VisitorLoader and run over every model element by AnalysisVisitorDispatcher.
    /// </summary>
    public class VisitorTests
    {
        /// <summary>
        /// Stand-in for the members of the SharePoint server object model the assembly below uses.
        /// </summary>
        private const string SharePoint = @"
namespace Microsoft.SharePoint
{
    public class SPQuery
    {
        public uint RowLimit { get; set; }
    }
}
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
    public class SPGlobalAdmin { }
}
namespace Microsoft.SharePoint.Search.Query
{
    public class KeywordQuery { }
}
namespace System.Web.Security
{
    public abstract class MembershipProvider { }
}";

        /// <summary>
        /// The default source for My.Demo.dll. FarmJob passes an SPService to the base constructor
        /// and WebApplicationJob passes an SPWebApplication, so the two jobs call different
        /// SPJobDefinition overloads. Pager assigns RowLimit from a field of the settings library
        /// rather than from a literal.
        /// </summary>
        private const string Jobs = @"
using Microsoft.SharePoint.Administration;
namespace My.Demo
{
    public class FarmJob : SPJobDefinition
    {
        public FarmJob(SPService service) : base(""FarmJob"", service, null, SPJobLockType.Job) { }
    }
    public class WebApplicationJob : SPJobDefinition
    {
        public WebApplicationJob(SPWebApplication application) : base(""WebApplicationJob"", application, null, SPJobLockType.Job) { }
    }
    public class Pager
    {
        public void Query()
        {
            var query = new Microsoft.SharePoint.SPQuery();
            query.RowLimit = My.Settings.Paging.PageSize;
        }
    }
}";

        /// <summary>
        /// A library the assembly above reads a setting from; the package does not hold it.
        /// </summary>
        private const string Settings = @"namespace My.Settings { public static class Paging { public static uint PageSize = 100; } }";

        /// <summary>
        /// An assembly with a membership provider and a method that uses a type deprecated in 2013
        /// (KeywordQuery) and one deprecated in 2010 only (SPGlobalAdmin).
        /// </summary>
        private const string Providers = @"
namespace My.Demo
{
    public class DemoMembershipProvider : System.Web.Security.MembershipProvider { }
    public class Search
    {
        public void Query()
        {
            new Microsoft.SharePoint.Search.Query.KeywordQuery();
            new Microsoft.SharePoint.Administration.SPGlobalAdmin();
        }
    }
}";

        /// <summary>
        /// Hands the pipeline a FileSystemServices for IFileSystemServices and an
        /// XmlDocumentDeserializer for IDeserializer; it returns null for any other service type.
        /// </summary>
        private class Services : IServiceProvider
        {
            public object GetService(Type serviceType)
            {
                return serviceType == typeof(OBNOZO.Sdk.Engine.IFileSystemServices) ? (object)new FileSystemServices()
                    : serviceType == typeof(OBNOZO.Sdk.Engine.IDeserializer) ? new XmlDocumentDeserializer() : null;
            }
        }

        /// <summary>
        /// The concrete visitors of the four visitor assemblies, as VisitorLoader creates them.
        /// </summary>
        private static List<IVisitor> LoadVisitors()
        {
            // The four types are used only to reach their assemblies. The visitors the loader
            // finds in each assembly are concatenated in the order the assemblies are listed.
            var loader = new VisitorLoader<IVisitor>();
            return new[] { typeof(OBNOZO.Rules.RuleResources), typeof(OBNOZO.Metrics.NumberOfFarmFeatures), typeof(OBNOZO.Dependencies.FeatureLevelDependencies), typeof(OBNOZO.Inventory.Fields) }
                .SelectMany(type => loader.GetVisitorsFromAssembly(type.Assembly, typeof(IVisitor)))
                .ToList();
        }

        private static SharePointApplication LoadPackage(string code)
        {
            // Each call gets a fresh random folder, so runs never share compiled assemblies or
            // packages.
            string analysis = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(analysis);
            string sharePoint = Path.Combine(analysis, "Microsoft.SharePoint.dll");
            string assembly = Path.Combine(analysis, "My.Demo.dll");
            // CreateDirectory returns the lib folder it made, so the settings library lands at
            // analysis\lib\My.Settings.dll, apart from the files that go into the package.
            string settings = Path.Combine(Directory.CreateDirectory(Path.Combine(analysis, "lib")).FullName, "My.Settings.dll");
            // Order matters: the third compilation references the first two outputs by path, so
            // they must already exist.
            Compile(SharePoint, sharePoint);
            Compile(Settings, settings);
            // Compile fails the test on any compiler error, so a broken source surfaces here with
            // its errors instead of later as a load failure.
            Compile(code, assembly, sharePoint, settings);

            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            // Each key is the path relative to Data/Wsp written with backslashes, as cabinet names
            // are. For example, Data/Wsp/Feature1/Feature.xml becomes Feature1\Feature.xml. Every
            // Feature.xml has Scope="Web" rewritten to Scope="Farm" so that the farm-feature rule
            // and metric fire, and the compiled assembly is appended at the package root as
            // My.Demo.dll.
            var files = Directory.GetFiles(data, "*", SearchOption.AllDirectories)
                .Select(f => new KeyValuePair<string, byte[]>(f.Substring(data.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'), File.ReadAllBytes(f)))
                .Select(f => f.Key.EndsWith("Feature.xml") ? new KeyValuePair<string, byte[]>(f.Key, Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(f.Value).Replace("Scope=\"Web\"", "Scope=\"Farm\""))) : f)
                .Concat(new[] { new KeyValuePair<string, byte[]>("My.Demo.dll", File.ReadAllBytes(assembly)) })
                .ToList();
            string package = Path.Combine(analysis, "Demo.wsp");
            // Written compressed, so the package is read back through the MSZIP path.
            CabWriter.Write(package, files, true);

            var input = new InputFile { FullSourcePath = package, FullSourceFolder = analysis, RootSearchFolder = analysis };
            // Both the WSP loader and the assembly loader are passed, which lets My.Demo.dll
            // become the AssemblyFile element that the timer job rule reports on.
            return ModelPipeline.LoadApplication(analysis, new List<IInputData> { input }, new List<IModelLoader> { new WSPPackageLoader(), new AssemblyLoader() }, new Services());
        }

        private static void Compile(string source, string output, params string[] references)
        {
            var parameters = new CompilerParameters { OutputAssembly = output };
            parameters.ReferencedAssemblies.AddRange(references);
            var results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            // All compiler errors are joined with newlines into the failure message.
            Assert.False(results.Errors.HasErrors, string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
        }

        /// <summary>
        /// The code parameter defaults to Jobs; the providers test passes its own source.
        /// </summary>
        private static NotificationCollection Analyse(IEnumerable<IVisitor> visitors, string code = Jobs)
        {
            var application = LoadPackage(code);
            // One collection is shared by every dispatcher, so all notifications from all elements
            // collect here.
            var notifications = new NotificationCollection(null, 1000, 1000, 1000, 1000, 10000);
            // The elements are copied to a list before any visitor runs. A new dispatcher visits
            // each element, and only the summaries that carry an exception are kept.
            var failures = application.Enumerated.ToList()
                .SelectMany(element => new AnalysisVisitorDispatcher(null, visitors, notifications).VisitCurrentItem(element))
                .Where(summary => summary.Exception != null)
                .ToList();
            // Asserting on strings rather than summaries makes a failure show each visitor name
            // with its base exception.
            Assert.Empty(failures.Select(summary => summary.Visitor + ": " + summary.Exception.GetBaseException()));
            return notifications;
        }

        [Fact]
        public void RulesReportTheFarmFeatureAndTheFarmScopedTimerJob()
        {
            var notifications = Analyse(LoadVisitors());

            var farmFeature = notifications.OfType<RuleNotification>().Single(n => n.VisitorMetadata.CheckId == "SPC102101");
            Assert.Equal(Severity.Error, farmFeature.Severity);
            Assert.Equal("Remove Feature 'Feature1' with scope 'Farm'.", farmFeature.Message);
            Assert.IsType<FeatureDefinition>(farmFeature.VisitedElement);
            Assert.Equal(@"Feature1\Feature.xml", farmFeature.ElementSummary.WspRelativeFilename);
            Assert.Equal(2, farmFeature.ElementSummary.LineNumber);

            // Only the job that hands an SPService to SPJobDefinition is farm scoped.
            var timerJob = notifications.OfType<RuleNotification>().Single(n => n.VisitorMetadata.CheckId == "SPC060210");
            // Single on this check means only FarmJob is reported. WebApplicationJob, which passes
            // an SPWebApplication, produces no notification here.
            Assert.Equal("Farm scoped timer job 'My.Demo.FarmJob' should be reviewed.", timerJob.Message);
            Assert.IsType<AssemblyFile>(timerJob.VisitedElement);
            Assert.StartsWith("My.Demo.dll, type 'My.Demo.FarmJob'", timerJob.ElementSummary.WspRelativeFilename);
            // The collection's error counter must agree with the number of error-severity rule
            // notifications it holds.
            Assert.Equal(notifications.OfType<RuleNotification>().Count(n => n.Severity == Severity.Error), notifications.NumberOfErrors);
        }

        [Fact]
        public void RowLimitReadFromALibraryOutsideThePackageIsReportedAsUnknown()
        {
            var notifications = Analyse(LoadVisitors());

            // PageSize lives in an assembly outside the package, so the expected current value is
            // 'unknown' rather than 100.
            var rowLimit = notifications.OfType<RuleNotification>().Single(n => n.VisitorMetadata.CheckId == "SPC050250");
            Assert.StartsWith("NOTE: The analysis was not able to detect the assigned value to RowLimit.", rowLimit.Message);
            Assert.Contains("(current value: 'unknown')", rowLimit.Message);
        }

        [Fact]
        public void RulesReportTheMembershipProviderAndOnlyTheTypeDeprecatedIn2013()
        {
            // Providers replaces Jobs, so the timer jobs and Pager are absent from this run.
            var notifications = Analyse(LoadVisitors(), Providers);

            var provider = notifications.OfType<RuleNotification>().Single(n => n.VisitorMetadata.CheckId == "SPC090207");
            Assert.Equal("Do not implement interface 'System.Web.Security.MembershipProvider' in type 'DemoMembershipProvider'.", provider.Message);

            // The 2010 rule reports SPGlobalAdmin; the 2013 rule reports KeywordQuery alone.
            Assert.Contains("'Microsoft.SharePoint.Administration.SPGlobalAdmin'", notifications.OfType<RuleNotification>().Single(n => n.VisitorMetadata.CheckId == "SPC140205").Message);
            // Single proves the 2013 check reports one type only, and the message names
            // KeywordQuery, not SPGlobalAdmin.
            var deprecated = notifications.OfType<RuleNotification>().Single(n => n.VisitorMetadata.CheckId == "SPC150205");
            Assert.StartsWith("Do not reference deprecated type 'Microsoft.SharePoint.Search.Query.KeywordQuery' in type 'My.Demo.Search'.", deprecated.Message);
        }

        [Fact]
        public void MetricsCountTheFarmFeatureOfTheSolutionAndTheApplication()
        {
            var notifications = Analyse(LoadVisitors());

            // The same metric check is reported on more than one element, so the test collects all
            // of them and picks out the solution and the application.
            var farmFeatures = notifications.OfType<MetricNotification>().Where(n => n.VisitorMetadata.CheckId == "SPM010204").ToList();
            var solution = farmFeatures.Single(n => n.VisitedElement is SolutionDefinition);
            Assert.Equal(1, solution.Number);
            Assert.Equal("Solution 'Demo.wsp' contains 1 Features with Scope='Farm'", solution.Message);
            Assert.Equal(Severity.Information, solution.Severity);
            Assert.Equal("manifest.xml", solution.ElementSummary.WspRelativeFilename);
            // The application-level count is also 1, because the only package holds the one
            // feature rewritten to Farm scope.
            Assert.Equal(1, farmFeatures.Single(n => n.VisitedElement is SharePointApplication).Number);
            // The metric counter must equal the number of metric notifications in the collection.
            Assert.Equal(notifications.OfType<MetricNotification>().Count(), notifications.NumberOfMetrics);
        }

        [Fact]
        public void DependenciesLinkTheContentTypeToTheFieldOfTheFeature()
        {
            var notifications = Analyse(LoadVisitors());

            // The content type in Feature1\Elements.xml refers to DemoField, so the dependency
            // runs from the ContentTypeDefinition to that FieldDefinition with the Requires
            // relation.
            var dependency = notifications.OfType<DependencyNotification>().Single(n => n.VisitorMetadata.CheckId == "SPD015201");
            Assert.IsType<ContentTypeDefinition>(dependency.VisitedElement);
            Assert.Equal(DependencyRelationship.Requires, dependency.Relation);
            Assert.Equal("DemoField", Assert.IsType<FieldDefinition>(dependency.Target).Name);
            Assert.Equal("ContentType 'Demo Item' references Field 'DemoField'", dependency.Message);
            Assert.Equal(@"Feature1\Elements.xml", dependency.ElementSummary.WspRelativeFilename);
            Assert.Equal(4, dependency.ElementSummary.LineNumber);
        }

        [Fact]
        public void InventoryListsTheFieldOfTheFeature()
        {
            var notifications = Analyse(LoadVisitors());

            var field = notifications.OfType<InventoryNotification>().Single(n => n.VisitorMetadata.CheckId == "SPI025101");
            Assert.IsType<FieldDefinition>(field.VisitedElement);
            Assert.Equal("Added field 'DemoField' to inventory", field.Message);
            Assert.Contains("DemoField", field.InventoryValues);
            // Each inventory value pairs with one inventory field name, so the two arrays must
            // have the same length.
            Assert.Equal(field.InventoryFields.Length, field.InventoryValues.Length);
            Assert.Equal(@"Feature1\Elements.xml", field.ElementSummary.WspRelativeFilename);
            Assert.Equal(3, field.ElementSummary.LineNumber);
        }

        [Fact]
        public void SettingsFileDisablingARuleRemovesItsNotifications()
        {
            var settings = ConfigurationWrapper.LoadConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Visitors", "DisableFarmFeatureRule.xml"));
            var visitors = LoadVisitors();

            // FilterVisitors keeps only the visitors that the loaded settings leave enabled, and
            // only those are analysed.
            var enabled = AnalyzerRunner.FilterVisitors(visitors, settings).ToList();
            var notifications = Analyse(enabled);

            // Exactly one visitor is removed by this settings file.
            Assert.Equal(visitors.Count - 1, enabled.Count);
            // Check SPC090102 produces nothing, while SPC102101 still reports, so the filter
            // leaves the other rules running.
            Assert.DoesNotContain(notifications, n => n.VisitorMetadata.CheckId == "SPC090102");
            Assert.Contains(notifications, n => n.VisitorMetadata.CheckId == "SPC102101");
        }
    }
}
