namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Utilities;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [System.Xml.Serialization.XmlRootAttribute("App", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest", IsNullable=false)]
    [Category("Apps")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583365.aspx", Title="App element (SharePoint App Manifest)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/office/jj583365.aspx")]
    [DependencyInformation(CanContainElements=true)]
    [XPath("/App", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppDefinition : ChildItem<object>, IDependencyInformationProvider, IModel, IElementSummaryProvider, IPackage, IResourceDictionaryProvider {
        
        private string _location;
        
        private System.Collections.Generic.List<OBNOZO.Sdk.InternalResourceFile> internalResourceFiles;
        
        /// <remarks/>
        private AppPrincipalDefinition appPrincipalField;
        
        /// <remarks/>
        private AppPermissionRequestsDefinition appPermissionRequestsField;
        
        /// <remarks/>
        private AppPropertiesDefinition propertiesField;
        
        /// <remarks/>
        private AppRemoteEndpointDefinition[] remoteEndpointsField;
        
        /// <remarks/>
        private AppPrerequisite[] appPrerequisitesField;
        
        /// <remarks/>
        private string productIDField;
        
        /// <remarks/>
        private string typeField;
        
        /// <remarks/>
        private string versionField;
        
        /// <remarks/>
        private string sharePointMinVersionField;
        
        /// <remarks/>
        private string sharePointMaxVersionField;
        
        /// <remarks/>
        private string nameField;

        /// <summary>
        ///     Indicates a list of display properties where the key is the display name that should be shown
        ///     and the value is the property value.
        /// </summary>
        /// <value>The display properties.</value>
        [XmlIgnore()]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string> {
                    {"ProductID", this.ProductID}
                };
            }
        }
        
        /// <summary>
        ///     Gets a summary for the current element.
        /// </summary>
        /// <param name="affectedProperty">An expression indicating the white-space seperated set of affected properties to take into account.
        /// This is used for error reporting to indicate the part of the XML document considered to be the error source, if
        /// multiple locations exist. (e.g. assigning 'MyValue' to property Description, in an element with two Description attributes
        /// of the same name and different values.</param>
        /// <value>The summary for this item.</value>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var data = new ElementSummaryData(this.ParentPackage)
                           {
                               Name = this.Name,
                               HiveRelativeFileName = "AppManifest.xml",
                               WspRelativeFileName = "AppManifest.xml",
                               WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                               TempFileName = this.ManifestFile
                           };
            data.LineInfo = !withLineInfo 
                                ? new Engine.NulloXmlElementInfo()
                                : Engine.Location.Find(this.ManifestFile, "App", affectedProperty, "Name");
            return new ElementSummary(data);
        }

        public string UniqueIdentifier
        {
            get
            {
                return "_ProductID" + AppName + "_" + this.ProductID;
            }
        }

        public string ReadableElementName
        {
            get
            {
                return AppName + " AddIn";
            }
        }
        
        public bool IsSameId(string id)
        {
            if (id == this.ProductID)
            {
                return true;
            }

            if (id == this.UniqueIdentifier)
            {
                return true;
            }

            return false;
        }

        [XmlIgnore]
        public AppResourceDefinition[] ResourceFiles { get; set; }
        
        [XmlIgnore]
        public AppWebSolutionDefinition Solution { get; set; }
        
        [XmlIgnore]
        public AppWebWebDeployPackage WebDeployPackage { get; set; }
        
        [XmlIgnore]
        public HostWebFeatureDefinition HostWebFeatureDefinition { get; set; }

        [XmlIgnore]
        [DoNotIterate]
        public IEnumerable<object> Enumerated { get; set; }

        [XmlIgnore]
        public int TargetSharePointVersion { get { return 15; } }

        [XmlIgnore]
        public string Location
        {
            get
            {
                return this._location;
            }
            set
            {
                this._location = value;
            }
        }

        [XmlIgnore]
        public string ManifestFile { get; private set; }

        [XmlIgnore]
        public string ManifestLocation { get; private set; }

        [XmlIgnore]
        public string AppName { get; private set; }
        
        public AppDefinition()
        {
            this._location = string.Empty;
            this.AppName = string.Empty;
        }
        
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.ManifestFile = Path.Combine(this._location, "AppManifest.xml");
            this.ManifestLocation = Helpers.LongFilenameHelper.GetDirectoryName(this.ManifestFile);
            // Path is like 
            // My_Cool_Great_App_ProductD12EEAF0-14BD-45A6-83B4-8EC59C2673FA.app
            var appPackageEntryName = Helpers.LongFilenameHelper.GetLastPathEntry(this._location);
            this.AppName = appPackageEntryName.Replace("_ProductID", string.Empty).Replace(".app", string.Empty);
            var elementsPath = Path.Combine(Path.Combine(this.ManifestLocation, ".elements"), "proto.xml");
            if (Helpers.LongFilenameHelper.FileExists(elementsPath))
            {
                try
                {
                    var doc = new XmlDocument();
                    using (var elementsStream = Helpers.LongFilenameHelper.OpenRead(elementsPath))
                    {
                        doc.Load(elementsStream);
                    }
                    var nsMgr = new XmlNamespaceManager(doc.NameTable);
                    nsMgr.AddNamespace("proto", "http://schemas.microsoft.com/sharepoint/");

                    foreach (XmlNode node in doc.SelectNodes("//proto:Elements/proto:Module", nsMgr))
                    {
                        var type = node.Attributes["Type"].Value;
                        var location = node.Attributes["Url"].Value;
                        var fullLocation = this.ManifestLocation + location.Replace('/', '\\').Replace('\\', Path.DirectorySeparatorChar);
                        if (type == "RootSite")
                        {
                            this.ProcessAppIcon(fullLocation);
                        }
                        else if (type == "SolutionPackage")
                        {
                            this.ProcessAppWebSolutionPackage(serviceProvider, fullLocation);
                        }
                        else if (type == "AppWeb")
                        {
                            this.ProcessAppWeb(serviceProvider, fullLocation);
                        }
                        else if (type == "AppWebSolution")
                        {
                            this.ProcessAppWebSolution(serviceProvider, fullLocation);
                        }
                        else if (type == "AppWebWebDeploy")
                        {
                            this.ProcessAppWebWebDeploy(serviceProvider, fullLocation);
                        }
                        else if (type == "HostWeb")
                        {
                            this.ProcessHostWeb(serviceProvider, fullLocation);
                        }
                    }
                }
                catch (Exception e)
                {
                    this.ParentApplication.AddSchemaError(
                        this, "Failed to load app :" + e.Message, 0, 0, this.ManifestFile);
                }
            }
            
            this.ResourceFiles.Each(resourceFile => PostProcessResourceFile(resourceFile, serviceProvider));
            
            // Cleanup .elements directory after we are done.
            {
                var cleanupPath = Path.Combine(this.ManifestLocation, ".elements");
                if (Helpers.LongFilenameHelper.DirectoryExists(cleanupPath))
                {
                    Helpers.LongFilenameHelper.DeleteDirectory(cleanupPath, true);
                }

                foreach (var cleanDir in Helpers.LongFilenameHelper.GetDirectoriesRecursively(this.ManifestLocation, ".elements", SearchOption.AllDirectories))
                {
                    Helpers.LongFilenameHelper.DeleteDirectory(cleanDir, true);
                }
            }
        }

        private void ProcessHostWeb(System.IServiceProvider serviceProvider, string location)
        {
            var deserializer = serviceProvider.GetService<Engine.IDeserializer>();

            var packageDef = deserializer.Deserialize<HostWebFeatureDefinition>(location);

            this.HostWebFeatureDefinition = packageDef;
            if (this.HostWebFeatureDefinition != null)
            {
                this.HostWebFeatureDefinition.SetLocation(Path.GetFileName(location));
                this.HostWebFeatureDefinition.BuildUp(this, serviceProvider);
            }
        }

        private void ProcessAppWeb(System.IServiceProvider serviceProvider, string location)
        {
            this.WebDeployPackage = new AppWebWebDeployPackage();
            this.WebDeployPackage.ManifestFile = location;
            this.WebDeployPackage.BuildUp(this, serviceProvider);    
        }
        
        public static string WebDeployPathFromZIPFileName(string zipFilename)
        {
            var fullName = Path.GetFileNameWithoutExtension(zipFilename);
            return "pkg\\" + fullName;
        }
        
        public static string WSPPathFromWSPFileName(string zipFilename)
        {
            var full = Path.GetFileNameWithoutExtension(zipFilename);
            return ".app" + full;
        }
        
        private void PostProcessResourceFile(AppResourceDefinition appResourceDefinition, System.IServiceProvider serviceProvider)
        {
            appResourceDefinition.BuildUp(this, serviceProvider);
        }
        
        private void ProcessAppWebWebDeploy(System.IServiceProvider serviceProvider, string location)
        {
            this.ProcessAppWebWebDeploy(serviceProvider, location, false);
        }
        
        private void ProcessAppWebSolution(System.IServiceProvider serviceProvider, string location)
        {
            this.ProcessAppWebWebDeploy(serviceProvider, location, true);
        }
        
        private void ProcessAppWebWebDeploy(System.IServiceProvider serviceProvider, string location, bool isDefaultResource)
        {
            if (this.ResourceFiles == null)
            {
                this.ResourceFiles = new AppResourceDefinition[0];
            }
            
            var list = this.ResourceFiles.ToList();
            var resource = new AppResourceDefinition() { Location = Path.GetFileName(location), ManifestFile = location, IsDefaultResource = isDefaultResource };
            list.Add(resource);
            this.ResourceFiles = list.ToArray();
        }
        
        private void ProcessAppWebSolutionPackage(System.IServiceProvider serviceProvider, string solnPackageFilename)
        {
            var wspName = Path.Combine(Helpers.LongFilenameHelper.GetDirectoryName(solnPackageFilename), WSPPathFromWSPFileName(solnPackageFilename));
            try
            {
                if (!Helpers.LongFilenameHelper.DirectoryExists(wspName))
                {
                    throw new Exception("Failed to find extracted element package '" + wspName + "'. Package was not extracted.");
                }
                
                var deserializer = serviceProvider.GetService<Engine.IDeserializer>();

                var manifestPath = Path.Combine(wspName, "manifest.xml");
                if (!Helpers.LongFilenameHelper.FileExists(manifestPath))
                {
                    throw new Exception("Manifest file '" + manifestPath + "' is missing. This is mandatory.");
                }

                this.Solution = deserializer.Deserialize<AppWebSolutionDefinition>(manifestPath);
                this.Solution.Location = wspName;
                this.Solution.BuildUp(this, serviceProvider);
            }
            catch (Exception e)
            {
                this.ParentApplication.AddSchemaError(this, "Cannot deal with WSP package '" + wspName +"' :" + e.Message, 0, 0, null);
            }
        }
        
        private void ProcessAppIcon(string location)
        {
            this.AppIconPath = location;
        }
        
        [XmlIgnore]
        public string AppIconPath { get; private set; }
        
        [XmlIgnore]
        public System.Collections.Generic.List<OBNOZO.Sdk.InternalResourceFile> InternalResourceFiles
        {
            get
            {
                if (this.internalResourceFiles == null)
                {
                    this.internalResourceFiles = new System.Collections.Generic.List<OBNOZO.Sdk.InternalResourceFile>();
                    if (this.ResourceFiles != null)
                    {
                        foreach (var manifestFile in this.ResourceFiles)
                        {
                            this.internalResourceFiles.Add(new OBNOZO.Sdk.InternalResourceFile(manifestFile.ManifestFile, this.Name, null, false));
                        }
                    }
                }
                
                return this.internalResourceFiles;
            }
        }
        
        public string PackageName
        {
            get
            {
                return this.AppName + " AddIn";
            }
        }
        
        public string PackageFolder
        {
            get
            {
                return OBNOZO.Sdk.Helpers.LongFilenameHelper.GetLastPathEntry(this.Location);
            }
        }
        
        public string PackageType
        {
            get
            {
                return "AddIn";
            }
        }
        
        public string PackageDeploymentPath
        {
            get
            {
                return "AddIns";
            }
        }
        
        public static string XAPPathInWSPFromFileName(string wspfilename, string xapFilename)
        {
            var xapname = Path.GetFileNameWithoutExtension(xapFilename);
            return "app\\" + xapname;
        }
        
        public static string XAPPathFromXAPFileName(string xapfile)
        {
            return "app\\" + Path.GetFileNameWithoutExtension(xapfile);
        }
        
        public static string AppPathFromAppFileName(string appfile)
        {
            return "_ProductID" + Path.GetFileNameWithoutExtension(appfile);
        }
        
        /// <remarks/>
        public AppPrincipalDefinition AppPrincipal {
            get {
                return this.appPrincipalField;
            }
            set {
                this.appPrincipalField = value;
            }
        }
        
        /// <remarks/>
        public AppPermissionRequestsDefinition AppPermissionRequests {
            get {
                return this.appPermissionRequestsField;
            }
            set {
                this.appPermissionRequestsField = value;
            }
        }
        
        /// <remarks/>
        public AppPropertiesDefinition Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("RemoteEndpoint", IsNullable=false)]
        public AppRemoteEndpointDefinition[] RemoteEndpoints {
            get {
                return this.remoteEndpointsField;
            }
            set {
                this.remoteEndpointsField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute(IsNullable=false)]
        public AppPrerequisite[] AppPrerequisites {
            get {
                return this.appPrerequisitesField;
            }
            set {
                this.appPrerequisitesField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SharePointMinVersion {
            get {
                return this.sharePointMinVersionField;
            }
            set {
                this.sharePointMinVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SharePointMaxVersion {
            get {
                return this.sharePointMaxVersionField;
            }
            set {
                this.sharePointMaxVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="token")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
