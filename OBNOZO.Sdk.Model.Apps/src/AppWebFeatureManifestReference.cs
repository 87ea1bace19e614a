using System;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model.Apps
{
    /// <summary>
    /// <para xml:lang="en">
    ///Use the <b>FeatureManifest</b> element (Solution) to specify that a Feature is associated with the solution package.<br />
    ///<b>XSD element location</b>: /Solution/FeatureManifests/FeatureManifest<br /></para>
    /// </summary>
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Solution/FeatureManifests/FeatureManifest", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms478199.aspx", Title = "FeatureManifest Element (Solution)")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [DependencyInformation(CanContainElements = true, OmitElementInTree = true)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.Category("Features (AppWeb)")]
    public class AppWebFeatureManifestReference : ChildItem<AppWebSolutionDefinition>, Dependencies.IDependencyInformationProvider, IElementSummaryProvider, IManifestFileReference
    {
        /// <summary>
        /// Creates a new <see cref="AppWebFeatureManifestReference" /> instance.
        /// </summary>
        public AppWebFeatureManifestReference()
        {
            ManifestFile = string.Empty;
            ManifestLocation = string.Empty;
            FeatureName = string.Empty;
        }

        /// <summary>
        /// Specify the path to the Manifest.xml file for the Feature, relative to the folder that contains the solution code, as a value of the Location attribute.
        /// </summary>
        /// <para xml:lang="en">Source: <a href="http://msdn.microsoft.com/en-US/library/ms474932.aspx">http://msdn.microsoft.com/en-US/library/ms474932.aspx</a></para>
        [System.Xml.Serialization.XmlAttribute]
        public System.String Location {get; set;}

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties { get { return new System.Collections.Generic.Dictionary<string, string>(); } }

        [System.Xml.Serialization.XmlIgnore]
        public AppWebFeatureDefinition FeatureDefinition { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string FeatureName { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string ManifestFile { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string ManifestLocation { get; private set; }



        /// <inheritdoc />
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            ManifestFile = System.IO.Path.Combine(Parent.Location, Location.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            ManifestLocation = Helpers.LongFilenameHelper.GetDirectoryName(ManifestFile);
            FeatureName = Helpers.LongFilenameHelper.GetLastPathEntry(ManifestLocation);

            var fileSystemServices = serviceProvider.GetService<Engine.IFileSystemServices>();
            var deserializer = serviceProvider.GetService<Engine.IDeserializer>();

            var fd = fileSystemServices.IfFileExistsDo(this, ParentApplication, ManifestFile, deserializer.Deserialize<AppWebFeatureDefinition>);
            if (fd.IsSome)
            {
                FeatureDefinition = fd.Value;
                FeatureDefinition.BuildUp(this, serviceProvider);
            }
            else
            {
                if (Parent != null)
                {
                    var lineNumber = -1;
                    var linePosition = -1;
                    var tempFileName = string.Empty;
                    if (Parent != null)
                    {
                        const string findmeXPath = "/Solution/FeatureManifests/FeatureManifest[@Location='{0}']";
                        
                        tempFileName = ((IElementSummaryProvider)Parent).GetSummary(string.Empty).TempFileName;
                        try
                        {
                            var result = Engine.Location.Find(tempFileName, string.Format(findmeXPath, Location));
                            lineNumber = result.LineNumber;
                            linePosition = result.LinePosition;
                        }
                        catch
                        {
                            // ignore error, element location was not found
                        }
                    }
                    
                    ParentApplication.AddSchemaError(this, "Unable to find Feature '" + FeatureName + "' definition", lineNumber, linePosition, tempFileName);
                }
            }
        }

        #region IElementSummaryProvider Members
        
        /// <inheritdoc />
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var data = new ElementSummaryData(ParentPackage)
            {
                Name = GetNameFromLocation(Location),
                WspRelativeFileName = Location,
                WspRelativeSourceCodeFilename = ManifestFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = $"FEATURES/{Location}",
                Target = affectedProperty,
                TempFileName = ManifestFile
            };

            return new ElementSummary(data);
        }

        private string GetNameFromLocation(string location)
        {
            const string featuresFolder = "\\Features\\";

            if (location.Contains(featuresFolder))
            {
                return location.Substring(0, location.IndexOf(featuresFolder));
            }

            return location;
        }

        #endregion

        #region IManifestFileReference Members

        public string GetFileLocation()
        {
            return Location;
        }

        public IFileDefinition GetFileDefinition()
        {
            return FeatureDefinition;
        }

        #endregion

        #region IDependencyInformationProvider Members

        /// <inheritdoc />
        public string UniqueIdentifier
        {
            get { return Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, ManifestFile); }
        }

        /// <inheritdoc />
        public string ReadableElementName
        {
            get { return FeatureDefinition.ReadableElementName; }
        }

        public bool IsSameId(string id)
        {
            return false;
        }

        #endregion
    }
}



namespace OBNOZO.Sdk.Model.Apps
{
    /// <summary>
    /// <para xml:lang="en">
    ///<quote>
    ///The <b>Property</b> element defines an client-side list property definition. Use the <b>Property</b> element to specify a client-side property on an AppHostWebFeature, AppHostSiteFeature that is instantiated by the app.<br /><br />The <b>Property</b> element is a child element of a list Property element.
    ///</quote><para class='SchemaRef'>Reference: </para><a href="http://msdn.microsoft.com/en-us/library/jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a><br /><para class='SchemaRef'>Included by:</para><ul><li><a href="jj997119.aspx">Feature (AppHostWebFeatures)</a>/<wbr /><a href="jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a></li><li><a href="jj997120.aspx">Feature (AppHostSiteFeatures)</a>/<wbr /><a href="jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a></li></ul>
    ///<para class=\"Schema\"><strong>Schema</strong>: AppHostManifest.xsd<br />
    ///<strong>Target Namespace</strong>: <code>http://schemas.microsoft.com/sharepoint/</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/WebFeatures/Feature/Properties/Property</code><br />
    ///<strong>XPath</strong>: <code>/Feature/Properties/Property</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/SiteFeatures/Feature/Properties/Property</code><br />
    ///<para>
    ///<strong>XSD element location</strong>: /Feature/Properties/Property<br />
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/SiteFeatures/Feature/Properties/Property<br />
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/WebFeatures/Feature/Properties/Property<br /></para></para>
    /// </summary>
    [Serializable]
    [XPath("/Project/Configurations/Configuration/WebFeatures/Feature/Properties/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/Properties/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title = "Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.Diagnostics.DebuggerStepThrough]
    [XPath("/Project/Configurations/Configuration/SiteFeatures/Feature/Properties/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebFeaturePropertyDefinition
    {

        /// <summary>
        /// The <strong>Key</strong> attribute specifies the name of the client-side list property element.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String Key {get; set;}
        
        /// <summary>
        /// The <strong>Value</strong> attribute specifies the value of the client-side list property element.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String Value {get; set;}
    }
}
namespace OBNOZO.Sdk.Model.Apps
{
    /// <summary>
    /// <para xml:lang="en">
    ///<quote>
    ///The <b>Feature</b> element declares a practical Feature to be deployed to an app web.<br /><br />The <b>Feature (AppHostWebFeatures)</b> element is a child element of an AppHostWebFeatures element. The <b>Feature (AppHostWebFeatures)</b> element can have child <a href="jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a> element that declare properties on the <b>Feature (AppHostWebFeatures)</b> element instance.
    ///</quote><para class='SchemaRef'>Reference: </para><a href="http://msdn.microsoft.com/en-us/library/jj997117.aspx">Feature element (AppHostWebFeatures)</a><br /><para class='SchemaRef'>Includes:</para><ul><li><a href="jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a></li></ul>
    ///<para class=\"Schema\"><strong>Schema</strong>: AppHostManifest.xsd<br />
    ///<strong>Target Namespace</strong>: <code>http://schemas.microsoft.com/sharepoint/AppWeb</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/WebFeatures/Feature</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/SiteFeatures/Feature</code><br />
    ///<para>
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/SiteFeatures/Feature<br />
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/WebFeatures/Feature<br /></para></para>
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Project/Configurations/Configuration/WebFeatures/Feature", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997117.aspx", Title = "Feature element (AppHostWebFeatures)")]
    [XPath("/Project/Configurations/Configuration/SiteFeatures/Feature", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebFeatureTemplateReference
    {
        /// <summary>
        /// Property on a <strong>Feature (AppHostWebFeatures)</strong> element instance.
        /// </summary>
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public AppWebFeaturePropertyDefinition[] Properties {get; set;}

        /// <summary>
        /// The <strong>ID</strong> attribute specifies the GUID of the Feature that this <strong>Feature (AppHostWebFeatures)</strong> element refers to.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String ID {get; set;}

        /// <summary>
        /// The <strong>Name</strong> attribute specifies the name of the Feature that the <strong>Feature (AppHostWebFeatures)</strong> element instance refers to.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String Name {get; set;}

        /// <summary>
        /// The <strong>SourceVersion</strong> attribute contains the Short-Semantic Version from the WebApplication package language file <a href="http://msdn.microsoft.com/library/17f429c5-e1bd-4e6b-a2db-a487acb636c1.aspx">(https://msdn.microsoft.com/en-us/library/office/17f429c5-e1bd-4e6b-a2db-a487acb636c1.aspx)</a>. The value of this attribute can be matched against the <strong>SourceVersion</strong> attribute in the <a href="jj997139.aspx">AppHostWebFeatures element</a> element of the app package AppManifest file if the apps loads resources from the WebApplication package.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String SourceVersion {get; set;}
    }
}
namespace OBNOZO.Sdk.Model.Apps
{
    /// <summary>
    /// <para xml:lang="en">The <b>Data</b> element is the data for a specific provision of list data.<br />The <b>Data</b> element is a child element of the <a href="http://msdn.microsoft.com/library/jj823221(office.15).aspx">Provision element (Apps for Office)</a> element.
    /// <para class=\"Schema\"><strong>Schema</strong>: AppsForOffice.xsd<br />
    ///<strong>Target Namespace</strong>: <code>http://schemas.microsoft.com/sharepoint/</code><br />
    ///<strong>XPath</strong>: <code>/Elements/ListInstance/Data/Rows/Row</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/Lists/List/Data/Rows/Row</code><br />
    ///<para>
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/Lists/List/Data/Rows/Row<br />
    ///<strong>XSD element location</strong>: /Elements/ListInstance/Data/Rows/Row<br /></para></para>
    /// </summary>
    [Serializable]
    [XPath("/Elements/ListInstance/Data/Rows/Row", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Project/Configurations/Configuration/Lists/List/Data/Rows/Row", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms411282.aspx", Title = "Row Element (Site)")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebFieldDataDefinition
    {
        
        /// <summary>
        /// Specifies the name of the field in the list.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String Name {get; set;}
        
        /// <summary>
        /// Specifies the value of the field in the list.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public System.String Value {get; set;}
    }
}
