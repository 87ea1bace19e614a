/*
 * Packs the Data/Wsp files into a .wsp, optionally replacing one file's text, with the SDK's own
 * dll stored as My.Demo.dll. The package is loaded with only the WSP package loader, and the tests
 * check the resulting solution model and a few rules run directly on its elements. The engine's
 * services are created through reflection. Malformed input is checked both ways: a broken element
 * manifest is recorded in the application's SchemaErrors while the load goes on, whereas a broken
 * solution manifest makes the load throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.WSP;
using Xunit;

namespace OBNOZO.Tests.Wsp
{
    public class WspModelTests
    {
        /// <summary>
        /// The engine's own file system and deserializer services (internal classes of the
        /// program), as the analysis hands them to the loaders.
        /// </summary>
        private class EngineServices : IServiceProvider
        {
            /// <summary>
            /// Constants is used only to locate the engine assembly.
            /// </summary>
            private static readonly System.Reflection.Assembly engine = typeof(OBNOZO.Engine.Constants).Assembly;

            public object GetService(Type serviceType)
            {
                string name = serviceType == typeof(IFileSystemServices) ? "FileSystemServices" : serviceType == typeof(IDeserializer) ? "XmlDocumentDeserializer" : null;
                // Passing true lets Activator use a non-public constructor.
                return name == null ? null : Activator.CreateInstance(engine.GetType(name), true);
            }
        }

        /// <summary>
        /// Packs the files under Data/Wsp and an assembly into a .wsp, replacing the content of
        /// one file when asked, and loads it into an application in a new analysis folder.
        /// </summary>
        private static SolutionDefinition Load(out SharePointApplication application, string replacedFile = null, string replacement = null)
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            var files = Directory.GetFiles(data, "*", SearchOption.AllDirectories)
                .Select(f => new KeyValuePair<string, byte[]>(f.Substring(data.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'), File.ReadAllBytes(f)))
                .Select(f => f.Key == replacedFile ? new KeyValuePair<string, byte[]>(f.Key, Encoding.UTF8.GetBytes(replacement)) : f)
                .Concat(new[] { new KeyValuePair<string, byte[]>("My.Demo.dll", File.ReadAllBytes(typeof(SolutionDefinition).Assembly.Location)) })
                .ToList();
            string analysis = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(analysis);
            CabWriter.Write(Path.Combine(analysis, "Demo.wsp"), files, true);

            application = new SharePointApplication(analysis);
            // One package yields one model, which Load casts to SolutionDefinition.
            var models = new WSPPackageLoader().LoadModelFromFile(Path.Combine(analysis, "Demo.wsp"), analysis, analysis, new EngineServices(), application);
            return (SolutionDefinition)models.Single();
        }

        [Fact]
        public void LoadsFeaturesElementsAndAssemblyOfThePackage()
        {
            SharePointApplication application;
            var solution = Load(out application);

            Assert.Equal("Demo.wsp", solution.ReadableElementName);
            var feature = solution.FeatureManifests.Single().FeatureDefinition;
            Assert.Equal("Demo Feature", feature.Title);
            // Nothing rewrites the scope in this loader, so the feature keeps its Web scope.
            Assert.Equal(FeatureScope.Web, feature.Scope);
            var elements = feature.ElementManifests.Items.Single().ElementDefinitions.Items;
            Assert.Equal(new[] { typeof(FieldDefinition), typeof(ContentTypeDefinition), typeof(ListInstanceDefinition) }, elements.Select(e => e.GetType()));
            // The one Boolean attribute written in the package (Hidden="True") is the one declared wrapper the Boolean rule judges.
            var declared = solution.BooleanProperties.Single(b => b.IsDeclared);
            Assert.Equal(new object[] { "Hidden", TRUEFALSE.True }, new object[] { declared.PropertyName, declared.PropertyValue });
            var assembly = solution.Assemblies.Single();
            Assert.Equal(SolutionDeploymentTargetType.GlobalAssemblyCache, assembly.DeploymentTarget);
            string extracted = assembly.GetSummary(null).TempFileName;
            // The extracted assembly must match the original byte for byte, which checks that
            // MSZIP blocks are decoded correctly across block boundaries.
            Assert.Equal(File.ReadAllBytes(typeof(SolutionDefinition).Assembly.Location), File.ReadAllBytes(extracted));
            Assert.Empty(application.SchemaErrors);
        }

        [Fact]
        public void FilesOfAListedFeatureFolderAreNotReportedAsUnused()
        {
            SharePointApplication application;
            var solution = Load(out application);
            var rule = new OBNOZO.Rules.Correctness.RemoveUnusedFilesFromPackage();
            rule.Initialize();
            var notifications = new NotificationCollection(null, 100, 100, 100, 100, 1000);

            // Visiting the solution alone lets the rule judge every packaged file against the
            // feature folders the manifest lists.
            rule.Visit(solution, notifications);

            Assert.Empty(notifications);
        }

        [Fact]
        public void ACustomActionWithoutLocationIsReportedForItsMissingTitle()
        {
            SharePointApplication application;
            // Elements.xml becomes a single CustomAction carrying only an Id, with no Location or
            // Title.
            var solution = Load(out application, @"Feature1\Elements.xml", "<Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\">\n  <CustomAction Id=\"Demo.Action\" />\n</Elements>");
            var customAction = solution.FeatureManifests.Single().FeatureDefinition.ElementManifests.Items.Single().ElementDefinitions.Items.OfType<CustomActionDefinition>().Single();
            var rule = new OBNOZO.Rules.Correctness.DeclareRequiredAttributesInCustomAction();
            rule.Initialize();
            var notifications = new NotificationCollection(null, 100, 100, 100, 100, 1000);

            rule.Visit(customAction, notifications);

            // Single proves that exactly one notification, with this check id, is raised.
            Assert.Equal("SPC015701", notifications.Single().VisitorMetadata.CheckId);
        }

        [Fact]
        public void ReportsAMalformedElementManifestAsModelLoaderError()
        {
            SharePointApplication application;
            var solution = Load(out application, @"Feature1\Elements.xml", "<Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\">\n  <Field ID=\"x\">\n</Elements>");

            // The feature still loads, but its broken element manifest yields null
            // ElementDefinitions instead of an exception.
            Assert.Null(solution.FeatureManifests.Single().FeatureDefinition.ElementManifests.Items.Single().ElementDefinitions);
            var error = application.SchemaErrors.Single();
            Assert.EndsWith("Elements.xml", error.SourceCodeLocation.Replace('\\', '/'));
        }

        [Fact]
        public void AMalformedSolutionManifestFailsTheLoad()
        {
            SharePointApplication application;
            // The solution root element is never closed, and unlike the element manifest this
            // error is not caught during loading.
            Assert.ThrowsAny<Exception>(() => Load(out application, "manifest.xml", "<Solution xmlns=\"http://schemas.microsoft.com/sharepoint/\">"));
        }
    }
}
