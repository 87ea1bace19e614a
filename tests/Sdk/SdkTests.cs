/*
 * Loads a WebDeploy package and its pages, checks the parsed directives, and runs one small
 * visitor of each kind (rule, metric, inventory, dependency), all defined here, against those
 * models. LoadPackage zips the Data/Sdk/WebDeploy folder into a fresh temp folder and loads it
 * with ZIPWebFileLoader under a new SharePointApplication. A page is then loaded from its
 * WebDeployFile's ManifestFile with WebFileLoader, and both loaders get the engine's own services
 * from EngineServices. Visitors report into a NotificationCollection from Collection(), whose
 * counters, suppressed list and ignored list the tests read. The remaining tests cover the
 * stylesheet loader, ObjectIterator and the printed names of enum values.
 */
using System;
using System.IO;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.CSS;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;
using OBNOZO.Sdk.Web.Model;
using Xunit;

namespace OBNOZO.Tests.Sdk
{
    /// <summary>
    /// Empty group type; the metadata attributes of the four visitors below name it as their group.
    /// </summary>
    public class TestGroup : IVisitorGroup
    {
    }

    /// <summary>
    /// Reports one rule notification for every WebDeploy file it visits, with High as its default
    /// severity.
    /// </summary>
    [RuleMetadata(typeof(TestGroup), CheckId = "TST0001", DisplayName = "Page rule", Message = "File '{0}' is checked", DefaultSeverity = Severity.High)]
    public class FileRule : Rule<WebDeployFile>
    {
        public override void Visit(WebDeployFile target, NotificationCollection notifications)
        {
            // The template's {0} takes the file's readable name, which gives "File 'Default.aspx'
            // is checked"; passing the suppression info lets a SuppressMessage entry in the file's
            // OBNOZOComment move the notification to the suppressed list.
            Notify(target, string.Format(this.MessageTemplate(), target.ReadableElementName), notifications, f => f.Location, target.GetSuppressMessageInfo());
        }
    }

    /// <summary>
    /// Reports one count metric for each package: the number of its WebDeploy files, which is 2 for
    /// the test package.
    /// </summary>
    [MetricMetadata(typeof(TestGroup), CheckId = "TST0002", DisplayName = "Files", Message = "{0} has {1} files", Unit = MetricUnit.Count)]
    public class FileCount : Metric<WebDeployPackage>
    {
        public override void Visit(WebDeployPackage target, NotificationCollection notifications)
        {
            Notify(target, target.WebDeployFiles.Count, notifications);
        }
    }

    /// <summary>
    /// Reports one inventory row for each WebDeploy file, with the single column Name holding the
    /// file's readable name.
    /// </summary>
    [InventoryMetadata(typeof(TestGroup), CheckId = "TST0003", DisplayName = "File list", Message = "File")]
    public class FileList : Inventory<WebDeployFile>
    {
        public override void Visit(WebDeployFile target, NotificationCollection notifications)
        {
            Notify(target, new[] { "Name" }, new[] { target.ReadableElementName }, "File", notifications, f => f.Location);
        }
    }

    /// <summary>
    /// Reports a Requires dependency on an external assembly for each Register tag of an ASPX page,
    /// so the page's one live Register directive gives exactly one dependency.
    /// </summary>
    [DependencyMetadata(typeof(TestGroup), CheckId = "TST0004", DisplayName = "Page assemblies", Message = "Page '{0}' registers assembly '{1}'")]
    public class PageAssemblies : Dependency<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            foreach (var tag in target.GetASPXRegisterTags())
            {
                Notify(target, DependencyRelationship.Requires, new ExternalDependency(typeof(ASPXFile), tag.Assembly, tag.AssemblyName), notifications);
            }
        }
    }

    /// <summary>
    /// A type that holds a list of its own kind, which gives ObjectIterator both a collection and a
    /// nested object to walk.
    /// </summary>
    public class Shelf
    {
        public System.Collections.Generic.List<Shelf> Shelves { get; set; }
    }

    public class SdkTests
    {
        /// <summary>
        /// The engine's own deserializer and file system services (internal classes of the
        /// program), as the analysis hands them to the loaders.
        /// </summary>
        private class EngineServices : IServiceProvider
        {
            /// <summary>
            /// The engine assembly is reached through one of its public types, so that its internal
            /// classes can then be looked up by name.
            /// </summary>
            private static readonly System.Reflection.Assembly engine = typeof(OBNOZO.Engine.Constants).Assembly;

            public object GetService(Type serviceType)
            {
                // Only IFileSystemServices and IDeserializer are served; any other service type
                // gets null, which IServiceProvider allows.
                string name = serviceType == typeof(IFileSystemServices) ? "FileSystemServices" : serviceType == typeof(IDeserializer) ? "XmlDocumentDeserializer" : null;
                // The true argument lets Activator use a non-public parameterless constructor.
                return name == null ? null : Activator.CreateInstance(engine.GetType(name), true);
            }
        }

        /// <summary>
        /// Zips the WebDeploy package under Data/Sdk and loads it into an application in a new
        /// analysis folder.
        /// </summary>
        private static WebDeployPackage LoadPackage()
        {
            // Each call uses a new random temp folder, so packages loaded by different tests never
            // share files.
            string analysis = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(analysis);
            string zip = Path.Combine(analysis, "site.zip");
            Zip.CreateZip(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Sdk", "WebDeploy"), zip);

            // This application becomes the package's parent; its AnalysisLocation is later handed
            // to WebFileLoader for the pages.
            var application = new SharePointApplication(analysis);
            // The loader returns a sequence of models; Single requires that the zip yields exactly
            // one, the package.
            return (WebDeployPackage)new ZIPWebFileLoader().LoadModelFromFile(zip, analysis, analysis, new EngineServices(), application).Single();
        }

        private static WebDeployFile File(WebDeployPackage package, string name)
        {
            // Single throws when no file, or more than one file, has the name, so callers pass
            // only names present exactly once.
            return package.WebDeployFiles.Single(f => f.ReadableElementName == name);
        }

        private static NotificationCollection Collection()
        {
            // A new collection for each test, so every counter starts from zero.
            return new NotificationCollection(null, 100, 100, 100, 100, 1000);
        }

        [Fact]
        public void WebFileLoaderLoadsAPageOfAWebDeployPackageWithItsDirectives()
        {
            var package = LoadPackage();
            // The names are sorted so the check does not depend on the order in which the loader
            // lists the files.
            Assert.Equal(new[] { "Default.aspx", "Welcome.ascx" }, package.WebDeployFiles.Select(f => f.ReadableElementName).OrderBy(n => n));

            var page = File(package, "Default.aspx");
            // A page is loaded a second time from its ManifestFile, with its WebDeployFile as
            // parent; the .aspx extension produces an ASPXFile model.
            var models = new WebFileLoader().LoadModelFromFile(page.ManifestFile, package.Location, package.ParentApplication.AnalysisLocation, new EngineServices(), page);
            var aspx = Assert.IsType<ASPXFile>(models.Single());

            // The commented-out Register directive is not read.
            var register = aspx.GetASPXRegisterTags().Single();
            Assert.Equal(3, register.LineNumber);
            Assert.Equal("Microsoft.SharePoint", register.AssemblyName);
            Assert.Equal(15, register.AssemblyVersion);
            var assembly = aspx.GetASPXAssemblyTags().Single();
            Assert.Equal(14, assembly.AssemblyVersion);
            var pageTag = aspx.GetASPXPageTags().Single();
            Assert.Equal("Shop.Cart", pageTag.Class);
            Assert.Equal("ShopWeb", pageTag.AssemblyName);
            Assert.Equal(@"controltemplates\shop\welcome.ascx", aspx.GetASPXRegisterControlTags().Single().SrcToPath);
            // GetAsHtmlNode parses the page as HTML, and the XPath finds exactly one script
            // element in it.
            Assert.Equal(1, aspx.GetAsHtmlNode().DocumentNode.SelectNodes("//script").Count);
            Assert.Equal(".aspx", aspx.FileExtension);

            var control = File(package, "Welcome.ascx");
            var ascx = Assert.IsType<ASCXFile>(new WebFileLoader().LoadModelFromFile(control.ManifestFile, package.Location, package.ParentApplication.AnalysisLocation, new EngineServices(), control).Single());
            var controlTag = ascx.GetASCXControlTags().Single();
            Assert.Equal("Shop.Welcome", controlTag.Class);
            Assert.Equal("ShopWeb", controlTag.Assembly);
        }

        /// <summary>
        /// A manifest that names its content by the site's name, and one with no application,
        /// over the same content: the site folder is the content root, and a file in a folder
        /// beside it is not part of the package.
        /// </summary>
        [Fact]
        public void AWebDeployPackageLoadsTheFilesOfItsContentFolderWhateverItsManifestNames()
        {
            // The same content is zipped twice: under a manifest that names the site and under an
            // empty manifest.
            foreach (string manifest in new[] { "<sitemanifest><iisApp path=\"site\"><contentPath path=\"site\" /></iisApp></sitemanifest>", "<sitemanifest />" })
            {
                string analysis = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                string folder = Path.Combine(analysis, "site");
                // Content/site holds the page and a Controls subfolder, and Content/other sits
                // beside it, holding a file that must not be loaded.
                Directory.CreateDirectory(Path.Combine(folder, "Content", "site", "Controls"));
                Directory.CreateDirectory(Path.Combine(folder, "Content", "other"));
                // The manifest is written as archive.xml at the root of the zipped folder.
                System.IO.File.WriteAllText(Path.Combine(folder, "archive.xml"), manifest);
                System.IO.File.WriteAllText(Path.Combine(folder, "Content", "site", "Default.aspx"), "<html></html>");
                System.IO.File.WriteAllText(Path.Combine(folder, "Content", "site", "Controls", "Welcome.ascx"), "<div></div>");
                System.IO.File.WriteAllText(Path.Combine(folder, "Content", "other", "notes.txt"), "notes");
                string zip = Path.Combine(analysis, "site.zip");
                Zip.CreateZip(folder, zip);

                var package = (WebDeployPackage)new ZIPWebFileLoader().LoadModelFromFile(zip, analysis, analysis, new EngineServices(), new SharePointApplication(analysis)).Single();

                // Locations are relative to Content/site, so "Controls/Welcome.ascx" sorts before
                // "Default.aspx", and notes.txt never appears.
                Assert.Equal(new[] { Path.Combine("Controls", "Welcome.ascx"), "Default.aspx" }, package.WebDeployFiles.Select(f => f.Location).OrderBy(l => l));
            }
        }

        [Fact]
        public void CSSFileLoaderLoadsAStylesheetGivenOnItsOwn()
        {
            string analysis = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(analysis);
            string css = Path.Combine(analysis, "site.css");
            // Line index 1, the second line, holds the url that the check below looks for.
            System.IO.File.WriteAllLines(css, new[] { ".menu {", "  background: url(\"/_layouts/images/icon.png\");", "}" });

            var file = Assert.IsType<CSSFile>(new CSSFileLoader().LoadModelFromFile(css, analysis, analysis, new EngineServices(), new SharePointApplication(analysis)).Single());

            Assert.Equal("site.css", file.ReadableElementName);
            Assert.Contains("/_layouts/images/", file.FileContentLines[1]);
            var summary = file.GetSummaryWithLineInfo(2);
            Assert.Equal(2, summary.LineNumber);
            Assert.Equal("site.css", summary.WspRelativeSourceCodeFilename);
        }

        [Fact]
        public void VisitorsOfEachKindReportIntoTheCollection()
        {
            var package = LoadPackage();
            var page = File(package, "Default.aspx");
            var aspx = (ASPXFile)new WebFileLoader().LoadModelFromFile(page.ManifestFile, package.Location, package.ParentApplication.AnalysisLocation, new EngineServices(), page).Single();
            var notifications = Collection();

            package.WebDeployFiles.ForEach(f => new FileRule().Visit(f, notifications));
            // A single call, yet the metric counter below reaches 2.
            new FileCount().Visit(package, notifications);
            package.WebDeployFiles.ForEach(f => new FileList().Visit(f, notifications));
            new PageAssemblies().Visit(aspx, notifications);

            // Severity.High is another name of Error.
            Assert.Equal(2, notifications.NumberOfErrors);
            Assert.Equal(0, notifications.NumberOfWarnings);
            // The metric also goes up to the package's parent, the application, aggregated there.
            Assert.Equal(2, notifications.NumberOfMetrics);
            Assert.Equal(2, notifications.NumberOfInventories);
            Assert.Equal(1, notifications.NumberOfDependencies);
            // Seven is 2 rule, 2 metric, 2 inventory and 1 dependency notifications; enumerating
            // the collection yields them all.
            Assert.Equal(7, notifications.Count());

            var rule = notifications.OfType<RuleNotification>().Single(n => n.VisitedElement == page);
            Assert.Equal("File 'Default.aspx' is checked", rule.Message);
            // The package's own metric holds the file count, 2.
            Assert.Equal(2, notifications.OfType<MetricNotification>().Single(n => n.VisitedElement == package).Number);
            Assert.True(notifications.OfType<MetricNotification>().Single(n => n.VisitedElement == package.ParentApplication).IsAggregated);
            var dependency = notifications.OfType<DependencyNotification>().Single();
            Assert.Equal(DependencyRelationship.Requires, dependency.Relation);
            // The dependency target's readable name is the AssemblyName of the page's Register
            // tag.
            Assert.Equal("Microsoft.SharePoint", dependency.Target.ReadableElementName);
            Assert.Equal("Page 'Default.aspx' registers assembly 'Microsoft.SharePoint'", dependency.Message);
        }

        [Fact]
        public void ASuppressionInTheElementCommentSuppressesItsNotification()
        {
            var package = LoadPackage();
            // The suppression names this rule's check id, TST0001, and gives "generated" as its
            // justification.
            File(package, "Welcome.ascx").OBNOZOComment = "\"SuppressMessage\": {\"rule\":\"TST0001\", \"justification\":\"generated\"}";
            var notifications = Collection();

            package.WebDeployFiles.ForEach(f => new FileRule().Visit(f, notifications));

            // The suppressed notification is not counted as an error and is left out of the main
            // sequence, so only Default.aspx remains.
            Assert.Equal(1, notifications.NumberOfErrors);
            Assert.Equal("Default.aspx", ((WebDeployFile)notifications.Single().VisitedElement).ReadableElementName);
            var suppressed = notifications.SuppressedNotifications.Single();
            Assert.True(suppressed.Suppressed);
            Assert.Equal("generated", suppressed.SuppressedMessage);
        }

        [Fact]
        public void TheIgnoredFilesSettingSkipsMatchingFiles()
        {
            var package = LoadPackage();
            var rule = new FileRule();
            // The pattern is in capitals, yet Welcome.ascx is skipped below, so the regular
            // expression is matched without regard to case.
            rule.Configuration["IgnoredFiles"] = @"\.ASCX$";
            var notifications = Collection();

            package.WebDeployFiles.ForEach(f => rule.Visit(f, notifications));

            Assert.Equal("Default.aspx", ((WebDeployFile)notifications.Single().VisitedElement).ReadableElementName);
            // A skipped file is recorded in IgnoredFiles as an ignore summary that holds the
            // visitor and a message naming the file.
            var ignored = notifications.IgnoredFiles.Single();
            Assert.True(ignored.IsIgnoreTaskSummary);
            Assert.Same(rule, ignored.Visitor);
            Assert.Contains("Welcome.ascx", ignored.IgnoreMessage);
        }

        /// <summary>
        /// The list of shelves is walked for its shelf either way, and is itself in the result
        /// only when the iterator is asked for arrays and other enumerables.
        /// </summary>
        [Fact]
        public void TheObjectIteratorReturnsCollectionsOnlyWhenAskedToIncludeThem()
        {
            var inner = new Shelf();
            var root = new Shelf { Shelves = new System.Collections.Generic.List<Shelf> { inner } };

            var withCollections = new OBNOZO.Sdk.Utilities.ObjectIterator(root, true, false).GetEnumerator();
            var withoutCollections = new OBNOZO.Sdk.Utilities.ObjectIterator(root, false).GetEnumerator();

            Assert.Contains((object)root.Shelves, withCollections);
            // Three objects are returned with collections included: root, its list and inner;
            // without them, two remain: root and inner.
            Assert.Equal(3, withCollections.Count);
            Assert.DoesNotContain((object)root.Shelves, withoutCollections);
            Assert.Equal(2, withoutCollections.Count);
        }

        /// <summary>
        /// Names that stand for the same value are ordered so that ToString gives the level or
        /// kind itself: the console output, the result file and the report file names read it.
        /// </summary>
        [Fact]
        public void EnumValuesPrintTheirOwnNamesAndNotAnotherNameOfTheSameValue()
        {
            // Each pair of arrays is compared position by position, so every value listed must
            // print the name at the same position.
            Assert.Equal(new[] { "CriticalError", "Error", "CriticalWarning", "Warning", "Information" },
                new[] { Severity.Critical, Severity.High, Severity.Medium, Severity.MinorWarning, Severity.Info }.Select(s => s.ToString()));
            Assert.Equal(new[] { "Rules", "Metrics", "Dependencies", "Inventory", "Visitors", "SummaryReport", "None" },
                new[] { AnalysisType.Rule, AnalysisType.Metrik, AnalysisType.Depend, AnalysisType.Inventories, AnalysisType.Visitor, AnalysisType.CompositeAnalysis, AnalysisType.NoType }.Select(t => t.ToString()));
            Assert.Equal(new[] { "XML", "CSV", "HTML", "DOCX", "PDF" },
                new[] { ReportOutputFormat.Xml, ReportOutputFormat.Csv, ReportOutputFormat.HtmlNoLogo, ReportOutputFormat.Word, ReportOutputFormat.Pdf }.Select(f => f.ToString()));
        }
    }
}
