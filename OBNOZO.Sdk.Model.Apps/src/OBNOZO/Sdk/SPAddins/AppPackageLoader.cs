/*
 * Loads an app package (.app) from disk. The package is a zip archive: it is unpacked into a
 * _ProductID folder under the analysis folder, and the parts AppDefinition builds up are listed in
 * .elements/proto.xml as Module entries (Type and package-relative Url): the app icon (RootSite),
 * an app web solution package (SolutionPackage, unpacked beside it into a .app<name> folder), a
 * WebDeploy package of the remote web (AppWeb), the default and the localized resource files
 * (AppWebSolution, AppWebWebDeploy) and the host web feature (HostWeb). AppManifest.xml is then
 * deserialized into an AppDefinition, which is built up under the given parent; its build-up reads
 * proto.xml and deletes the .elements folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP.Cab;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Sdk.SPAddins
{
    /// <summary>
    /// This class is for loading an app package that is stored on the file system.
    /// </summary>
    public class AppPackageLoader : IModelPartLoader
    {
        private const string SharePointNamespace = "http://schemas.microsoft.com/sharepoint/";

        public event Action<string> LogMessage;

        /// <summary>
        /// Get a list of supported extensions
        /// </summary>
        public List<string> LoadableExtensions()
        {
            return new List<string>() { "app" };
        }

        public int ExecutionOrder
        {
            get
            {
                return 40;
            }
        }

        /// <summary>
        /// Load the app model from an app package file
        /// </summary>
        public List<IModel> LoadModelFromFile(string appFile, string searchFolder, string analysisFolder, IServiceProvider serviceProvider, IChildItem parent)
        {
            string folder = Path.Combine(analysisFolder, AppDefinition.AppPathFromAppFileName(appFile));
            LogMessage.Raise(string.Format("Starting to extract app package {0} into folder {1}", appFile, folder));
            Zip.ExtractZipToFolder(appFile, folder);

            var manifest = Path.Combine(folder, "AppManifest.xml");
            WriteElementList(folder, manifest);

            var result = serviceProvider.GetService<IDeserializer>().Deserialize<AppDefinition>(manifest);
            result.Location = folder;
            result.BuildUp(parent, serviceProvider);
            return new List<IModel>() { result };
        }

        /// <summary>
        /// Writes .elements/proto.xml with one Module entry for each part of the package that the
        /// app model loads, and unpacks the solution packages it finds.
        /// </summary>
        private void WriteElementList(string folder, string manifest)
        {
            var modules = new List<XElement>();
            var iconName = GetIconName(manifest);
            foreach (var file in LongFilenameHelper.GetFiles(folder, SearchOption.AllDirectories))
            {
                var type = GetModuleType(file, iconName);
                if (type == null)
                {
                    continue;
                }

                if (type == "SolutionPackage")
                {
                    var wspFolder = Path.Combine(LongFilenameHelper.GetDirectoryName(file), AppDefinition.WSPPathFromWSPFileName(file));
                    LogMessage.Raise(string.Format("Extracting solution package {0} into folder {1}", file, wspFolder));
                    new CabInfo(file).Unpack(wspFolder);
                }

                var url = file.Substring(folder.Length).Replace(Path.DirectorySeparatorChar, '/');
                modules.Add(new XElement(XName.Get("Module", SharePointNamespace), new XAttribute("Type", type), new XAttribute("Url", url)));
            }

            var elementsFolder = Path.Combine(folder, ".elements");
            LongFilenameHelper.CreateDirectoryRecursively(elementsFolder);
            new XDocument(new XElement(XName.Get("Elements", SharePointNamespace), modules)).Save(Path.Combine(elementsFolder, "proto.xml"));
        }

        /// <summary>
        /// Returns the Module type of a file of the package, or null for a file the app model does not load.
        /// </summary>
        private static string GetModuleType(string file, string iconName)
        {
            var name = Path.GetFileName(file);
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".wsp":
                    return "SolutionPackage";
                case ".zip":
                    return "AppWeb";
                case ".resx":
                    return name.Count(c => c == '.') == 1 ? "AppWebSolution" : "AppWebWebDeploy";
                case ".xml":
                    return IsFeature(file) ? "HostWeb" : null;
            }

            return name.Equals(iconName, StringComparison.InvariantCultureIgnoreCase) ? "RootSite" : null;
        }

        /// <summary>
        /// The icon named in AppManifest.xml (Properties/Icon), else AppIcon.png.
        /// </summary>
        private static string GetIconName(string manifest)
        {
            var icon = XDocument.Load(manifest).Descendants().FirstOrDefault(e => e.Name.LocalName == "Icon");
            return icon != null && icon.Value.Trim().Length > 0 ? Path.GetFileName(icon.Value.Trim()) : "AppIcon.png";
        }

        /// <summary>
        /// A host web feature is an XML file whose root element is a SharePoint Feature.
        /// </summary>
        private static bool IsFeature(string file)
        {
            try
            {
                using (var reader = XmlReader.Create(file))
                {
                    reader.MoveToContent();
                    return reader.LocalName == "Feature" && reader.NamespaceURI == SharePointNamespace;
                }
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
