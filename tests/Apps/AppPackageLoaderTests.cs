/*
 * Builds a SharePoint app package from test data folders and loads it through AppPackageLoader.
 * The loader is given the engine's own deserializer and file-system services, taken from the
 * OBNOZO assembly by reflection. AppPackages.Load is shared with the app rule tests: it merges the
 * data folders by file name, zips them into a fresh temporary folder, and returns the single
 * AppDefinition the loader yields. The test then checks the manifest properties, the resource
 * files, and the app web solution's feature with its list instance, module and element file. It
 * also checks that loading left no schema errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;
using Xunit;

namespace OBNOZO.Tests.Apps
{
    /// <summary>
    /// Builds app packages from tests/Data/Apps and loads them with the app package loader and the
    /// engine's own deserializer and file services, as the analysis does after the licence check.
    /// </summary>
    internal static class AppPackages
    {
        /// <summary>
        /// Resolved against the base directory of the test run, so the Data/Apps folders must be
        /// copied beside the test assembly.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Apps");

        /// <summary>
        /// Zips the files of the given data folders (later folders replace files of earlier ones) into
        /// TaskApp.app in a new analysis folder, and loads it.
        /// </summary>
        internal static AppDefinition Load(out SharePointApplication application, params string[] dataFolders)
        {
            // A GUID-named folder gives each load its own analysis folder, so repeated loads never
            // share extracted files; the folder is not deleted afterwards.
            var analysisFolder = Path.Combine(Path.GetTempPath(), "OBNOZOAppsTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(analysisFolder);
            var files = new Dictionary<string, string>();
            foreach (var folder in dataFolders)
            {
                foreach (var file in Directory.GetFiles(Path.Combine(DataFolder, folder)))
                {
                    // Keyed by bare file name, so a file in a later folder replaces the entry of
                    // the same name from an earlier one: Load(..., "TaskApp", "Faults") zips
                    // TaskApp's files with any same-named Faults files in their place. GetFiles is
                    // not recursive, so subfolders are left out.
                    files[Path.GetFileName(file)] = file;
                }
            }

            var appFile = Path.Combine(analysisFolder, "TaskApp.app");
            using (var zip = ZipFile.Create(appFile))
            {
                zip.BeginUpdate();
                foreach (var file in files)
                {
                    // Each file is stored under its bare name, so every entry sits at the root of
                    // the archive.
                    zip.Add(file.Value, file.Key);
                }
                // The archive is written only on CommitUpdate; the using block then closes it
                // before the loader opens the file.
                zip.CommitUpdate();
            }

            application = new SharePointApplication(analysisFolder);
            // The analysis folder is passed in both folder arguments, so everything the loader
            // writes lands in this test's own folder.
            var models = new AppPackageLoader().LoadModelFromFile(appFile, analysisFolder, analysisFolder, new EngineServices(), application);
            // Fails the test unless the loader returns exactly one model and that model is an
            // AppDefinition.
            return Assert.IsType<AppDefinition>(Assert.Single(models));
        }

        /// <summary>
        /// The deserializer and file services of the engine (OBNOZO.exe), created as the engine creates them.
        /// </summary>
        private sealed class EngineServices : IServiceProvider
        {
            /// <summary>
            /// Loaded by assembly name, so the OBNOZO engine assembly must be resolvable from the
            /// test's directory.
            /// </summary>
            private static readonly System.Reflection.Assembly Engine = System.Reflection.Assembly.Load("OBNOZO");

            /// <summary>
            /// Types are looked up by unqualified name and created with nonPublic set to true, so
            /// non-public constructors are reached; a name that isn't found gives a null type, and
            /// CreateInstance then throws.
            /// </summary>
            private readonly Dictionary<Type, object> services = new Dictionary<Type, object>
            {
                { typeof(IDeserializer), Activator.CreateInstance(Engine.GetType("XmlDocumentDeserializer"), true) },
                { typeof(IFileSystemServices), Activator.CreateInstance(Engine.GetType("FileSystemServices"), true) }
            };

            public object GetService(Type serviceType)
            {
                // Any service type other than the two registered throws KeyNotFoundException
                // rather than returning null.
                return services[serviceType];
            }
        }
    }

    public class AppPackageLoaderTests
    {
        [Fact]
        public void LoadsTheManifestTheAppWebSolutionAndThePackageParts()
        {
            SharePointApplication application;
            var app = AppPackages.Load(out application, "TaskApp");

            Assert.Equal("TaskApp", app.Name);
            Assert.Equal("TaskApp", app.AppName);
            Assert.Equal("~appWebUrl/Pages/Default.aspx?{StandardTokens}", app.Properties.StartPage.Value);
            Assert.Equal("Read", Assert.Single(app.AppPermissionRequests.AppPermissionRequest).Right);
            Assert.IsType<AppPrincipalDefinitionInternal>(app.AppPrincipal.Item);
            Assert.Equal("AppIcon.png", Path.GetFileName(app.AppIconPath));
            Assert.True(File.Exists(app.AppIconPath));
            Assert.Equal(new[] { "Resources.en-US.resx", "Resources.resx" }, app.ResourceFiles.Select(r => r.Filename).OrderBy(n => n));
            Assert.True(app.ResourceFiles.Single(r => r.Filename == "Resources.resx").IsDefaultResource);

            // The app web solution package: its feature, the list instance and the page module.
            var feature = Assert.Single(app.Solution.FeatureManifests).FeatureDefinition;
            Assert.Equal(AppWebFeatureScope.Web, feature.Scope);
            // Exactly one of the three manifests is an element file, checked below, so the other
            // two hold the list instance and the module between them.
            Assert.Equal(3, feature.ElementManifests.Items.Length);
            var list = feature.ElementManifests.Items.Where(m => !m.IsElementFile).SelectMany(m => m.ElementDefinitions.Items).OfType<AppWebListInstanceDefinition>();
            Assert.Equal("Lists/Tasks", Assert.Single(list).Url);
            var module = feature.ElementManifests.Items.Where(m => !m.IsElementFile).SelectMany(m => m.ElementDefinitions.Items).OfType<AppWebModuleDefinition>();
            Assert.Equal("Pages/Default.aspx", Assert.Single(Assert.Single(module).File).Url);
            // The element file's path must point to a file the loader extracted to disk.
            Assert.True(File.Exists(feature.ElementManifests.Items.Single(m => m.IsElementFile).ElementFile));

            Assert.Empty(application.SchemaErrors);
            Assert.False(Directory.Exists(Path.Combine(app.Location, ".elements")));
        }
    }
}
