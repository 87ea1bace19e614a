using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

using Path = System.IO.Path;


namespace OBNOZO.Sdk.Model
{
using System.Linq;
using Helpers;
using System.Collections.Generic;
using Engine;
using Utilities;
using Dependencies;

[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms450312.aspx", Title="TemplateFile Element (Solution)")]
[XPath("/Solution/TemplateFiles/TemplateFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
[Category("TemplateFiles")]
[Description("TemplateFile")]
[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms450312.aspx")]
public class TemplateFileReference : ChildItem<SolutionDefinition>, IManifestFileReference, IElementSummaryProvider, IDependencyInformationProvider {
    
    private string locationField;
    
    [XmlAttribute()]
    public string Location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }

public string HiveTemplate = "SharePointRoot\\TEMPLATE\\{0}";

public TemplateFileReference()
{
    this.ManifestFile = string.Empty;
    this.ManifestLocation = string.Empty;
    this.FolderName = string.Empty;
}

const string XPathTemplate = "/ns:Solution/ns:TemplateFiles/ns:TemplateFile[@Location='{0}']";

/// <summary>
/// Some display properties
/// </summary>
[XmlIgnore()]
[DoNotIterate()]
public Dictionary<string, string> DisplayProperties {
    get {
        return new Dictionary<string, string> {
									{"Location", this.Location},
									{"FileSize", LongFilenameHelper.GetFileLength(ManifestFile).ToString() }
								};
    }
}

public string GetFileLocation()
{
    return this.Location;
}

public IFileDefinition GetFileDefinition()
{
    return this.TemplateDefinition;
}


[XmlIgnore()]
public SiteDefinition TemplateDefinition { get; private set; }

/// <summary>
/// Field Types in case the file is a fldtypes file
/// </summary>
[XmlIgnore()]
public FieldTypesFieldType[] FieldTypes { get; private set; }


public ElementSummary GetSummary(string affectedProperty, Boolean withLineInfo = true)
{
	var relativeLocation = this.Parent.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1);
	var summaryData = new ElementSummaryData(this.ParentPackage)
								   {
									   Name = this.Location,
									   WspRelativeFileName = this.Location,
									   WspRelativeSourceCodeFilename = relativeLocation,
									   HiveRelativeFileName = string.Format(this.HiveTemplate, this.Location),
									   SourceCodeLocation = this.Parent.ManifestFile,
									   Target = affectedProperty,
									   LineInfo = withLineInfo ? Engine.Location.Find(this.Parent.ManifestFile, string.Format(XPathTemplate, this.Location), affectedProperty, null) : new NulloXmlElementInfo()
								   };

	summaryData.TempFileName = this.ManifestFile;

	return new ElementSummary(summaryData);
}

[XmlIgnore()]
public string FolderName { get; private set; }

[XmlIgnore()]
public string ManifestFile { get; private set; }

[XmlIgnore()]
public string ManifestLocation { get; private set; }

protected override void OnBuildUp(IServiceProvider serviceProvider)
{
	this.ManifestFile = Path.Combine(this.Parent.Location, this.Location);
	this.ManifestLocation = LongFilenameHelper.GetDirectoryName(ManifestFile);
	this.FolderName = LongFilenameHelper.GetLastPathEntry(ManifestLocation);

	if (this.Location.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) {
		var filename = Path.Combine(this.Parent.Location, this.Location);
		var fileSystemServices = serviceProvider.GetService<IFileSystemServices>();
		var serializer = serviceProvider.GetService<IDeserializer>();

		if (this.Location.StartsWith(@"XML\fldtypes", StringComparison.OrdinalIgnoreCase)) {
			var fieldTypes = fileSystemServices.IfFileExistsDo(this, this.ParentApplication, filename,
																			serializer.Deserialize<FieldTypes>);
			if (fieldTypes.IsSome && fieldTypes.Value != null && fieldTypes.Value.Items != null) {
				this.FieldTypes = fieldTypes.Value.Items.OfType<FieldTypesFieldType>().ToArray();
				this.FieldTypes.Each(df => df.BuildUp(this, serviceProvider));
			}
		}
	}
}

/// <summary>
/// Makes more sense than a simple filename
/// </summary>
public string UniqueIdentifier
{
	get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.Location); }
}

/// <summary>
/// Makes more sense than a simple filename
/// </summary>
public string ReadableElementName
{
	get { return ManifestFile.Substring(ManifestFile.LastIndexOf('\\') + 1); }
}

/// <summary>
/// Compares IDs
/// </summary>
/// <param name="id">Id to compare</param>
/// <returns>True if matches</returns>
public Boolean IsSameId(string id)
{
	if (Location.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
		return true;
	else
		return false;
}
}


[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ff595303.aspx", Title="BindingRedirect Element (Solution)")]
[XPath("/Solution/Assemblies/Assembly/BindingRedirects/BindingRedirect", Namespace="http://schemas.microsoft.com/sharepoint/")]
[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
public class BindingRedirectDefinition {
    
    private string oldVersionField;
    
    [XmlAttribute()]
    public string OldVersion {
        get {
            return this.oldVersionField;
        }
        set {
            this.oldVersionField = value;
        }
    }
}


[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543289.aspx", Title="ClassResource Element (Solution)")]
[XPath("/Solution/Assemblies/Assembly/ClassResources/ClassResource", Namespace="http://schemas.microsoft.com/sharepoint/")]
[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
public class ClassResourceDefinition {
    
    private string locationField;
    
    private string fileNameField;
    
    [XmlAttribute()]
    public string Location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }
    
    [XmlAttribute()]
    public string FileName {
        get {
            return this.fileNameField;
        }
        set {
            this.fileNameField = value;
        }
    }
}


[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms451053.aspx", Title="SafeControl Element (Solution)")]
[XPath("/Solution/Assemblies/Assembly/SafeControls/SafeControl", Namespace="http://schemas.microsoft.com/sharepoint/")]
[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
public class SafeControlDefinition {
    
    private string assemblyField;
    
    private string namespaceField;
    
    private string typeNameField;
    private TrueFalseMixed safeField;
    
    private bool safeFieldSpecified;
    
    private TrueFalseMixed safeAgainstScriptField;
    
    private bool safeAgainstScriptFieldSpecified;
    
    private TrueFalseMixed safeForAppWebField;
    
    private bool safeForAppWebFieldSpecified;
    
    [XmlAttribute()]
    public string Assembly {
        get {
            return this.assemblyField;
        }
        set {
            this.assemblyField = value;
        }
    }
    
    [XmlAttribute()]
    public string Namespace {
        get {
            return this.namespaceField;
        }
        set {
            this.namespaceField = value;
        }
    }
    
    [XmlAttribute()]
    public string TypeName {
        get {
            return this.typeNameField;
        }
        set {
            this.typeNameField = value;
        }
    }
    
    [XmlAttribute()]
    public TrueFalseMixed Safe {
        get {
            return this.safeField;
        }
        set {
            this.safeField = value;
        }
    }
    
    [XmlIgnore()]
    public bool SafeSpecified {
        get {
            return this.safeFieldSpecified;
        }
        set {
            this.safeFieldSpecified = value;
        }
    }
    
    [XmlAttribute()]
    public TrueFalseMixed SafeAgainstScript {
        get {
            return this.safeAgainstScriptField;
        }
        set {
            this.safeAgainstScriptField = value;
        }
    }
    
    [XmlIgnore()]
    public bool SafeAgainstScriptSpecified {
        get {
            return this.safeAgainstScriptFieldSpecified;
        }
        set {
            this.safeAgainstScriptFieldSpecified = value;
        }
    }
    
    [XmlAttribute()]
    public TrueFalseMixed SafeForAppWeb {
        get {
            return this.safeForAppWebField;
        }
        set {
            this.safeForAppWebField = value;
        }
    }
    
    [XmlIgnore()]
    public bool SafeForAppWebSpecified {
        get {
            return this.safeForAppWebFieldSpecified;
        }
        set {
            this.safeForAppWebFieldSpecified = value;
        }
    }
}


[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms476801.aspx", Title="WebTempFile Element (Solution)")]
[XPath("/Solution/SiteDefinitionManifests/SiteDefinitionManifest/WebTempFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
[DependencyInformation(CanContainElements=true)]
[Category("WebTempFiles")]
[Description("WebTempFile")]
[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
public class WebTempFileDefinition : ChildItem<SiteDefinitionManifestFileReference>, IManifestFileReference, IDependencyInformationProvider, IElementSummaryProvider {
    
    private string locationField;
    
    [XmlAttribute()]
    public string Location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }

const string LocationTemplate = @"SharePointRoot\{0}";
const string XPathTemplate = @"/ns:Templates";

public string GetFileLocation()
{
    return this.Location;
}

public IFileDefinition GetFileDefinition()
{
    return null;
}

public WebTempFileDefinition()
{
    this.ManifestFile = string.Empty;
    this.ManifestLocation = string.Empty;
    this.FolderName = string.Empty;
	this.IsContainedInManifestXml = true;
}

public string ReadableElementName
{
	get { return Location; }
}

public ElementSummary GetSummary(string affectedProperty, Boolean withLineInfo = true)
{
	var summaryData = new ElementSummaryData(this.ParentPackage)
								   {
									   Name = this.Location,
									   WspRelativeFileName = this.Location,
									   WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
									   HiveRelativeFileName = string.Format(LocationTemplate, this.Location),
									   LineInfo = withLineInfo ? Engine.Location.Find(ManifestFile, XPathTemplate, affectedProperty, null) : new NulloXmlElementInfo(),
									   TempFileName = this.ManifestFile
								   };

	summaryData.Target = affectedProperty;

	return new ElementSummary(summaryData);
}

[XmlIgnore]
public TemplatesTemplate[] Templates {get; private set; }

[XmlIgnore()]
public string FolderName { get; private set; }

[XmlIgnore()]
public string ManifestFile { get; private set; }

[XmlIgnore()]
public string ManifestLocation { get; private set; }

protected override void OnBuildUp(IServiceProvider serviceProvider)
{
	if (this.ParentPackage is SolutionDefinition) {
		var parentPackage = this.ParentPackage as SolutionDefinition;
		this.ManifestFile = Path.Combine(parentPackage.Location, this.Location);
		this.ManifestLocation = LongFilenameHelper.GetDirectoryName(ManifestFile);
		this.FolderName = LongFilenameHelper.GetLastPathEntry(ManifestLocation);

		var filename = Path.Combine(parentPackage.Location, this.Location);
		var fileSystemServices = serviceProvider.GetService<IFileSystemServices>();
		var serializer = serviceProvider.GetService<IDeserializer>();

		var templates = fileSystemServices.IfFileExistsDo(this, this.ParentApplication, filename, serializer.FixNamespaceAndDeserialize<Templates>);
		if (templates.IsSome)
		{
			this.Templates = templates.Value.Items;
		}

		if(this.Templates != null)
		this.Templates.Each(ad => ad.BuildUp(this,serviceProvider));
	}
}


/// <summary>
/// Makes more sense than a simple filename
/// </summary>
[XmlIgnore()]
public string UniqueIdentifier
{
	get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Location); }
}

/// <summary>
/// Test if a string is referencing this element
/// </summary>
/// <param name="id">Id to compare</param>
/// <returns>True if matches</returns>
public Boolean IsSameId(string id)
{
	return true;
}

[XmlIgnore]
public Dictionary<string, string> DisplayProperties
{
	get { return new Dictionary<string, string>(); }
}

[XmlIgnore]
public bool IsContainedInManifestXml { get; set; }
}


[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms438304.aspx", Title="SiteDefinitionManifest Element (Solution)")]
[XPath("/Solution/SiteDefinitionManifests/SiteDefinitionManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
[Category("SiteDefinitions")]
[Description("SiteDefinition")]
[DependencyInformation(CanContainElements=true)]
[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms438304.aspx")]
public class SiteDefinitionManifestFileReference : ChildItem<SolutionDefinition>, IManifestFileReference, IElementSummaryProvider, IDependencyInformationProvider {
    
    private WebTempFileDefinition[] webTempFileField;
    
    private string locationField;

    [XmlElement("WebTempFile")]
    public WebTempFileDefinition[] WebTempFile {
        get {
            return this.webTempFileField;
        }
        set {
            this.webTempFileField = value;
        }
    }
    
    [XmlAttribute()]
    public string Location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }

public string GetFileLocation()
{
    return this.Location;
}

public IFileDefinition GetFileDefinition()
{
    return SiteDefinition;
}

public SiteDefinitionManifestFileReference()
{
    this.ManifestFile = string.Empty;
    this.ManifestLocation = string.Empty;
    this.FolderName = string.Empty;
    this.IsContainedInManifestXml = true;
}

const string LocationTemplate = @"SharePointRoot\TEMPLATE\SiteTemplates\{0}\xml\onet.xml";
const string XPathTemplate = "/ns:Project";

public ElementSummary GetSummary(string affectedProperty, Boolean withLineInfo = true)
{
	var summaryData = new ElementSummaryData(this.ParentPackage)
								   {
									   Name = this.Location,
									   WspRelativeFileName = this.Location,
									   WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
									   HiveRelativeFileName = string.Format(LocationTemplate, this.Location),
									   LineInfo = withLineInfo ? Engine.Location.Find(ManifestFile, XPathTemplate, affectedProperty, null) : new NulloXmlElementInfo(),
									   TempFileName = this.ManifestFile
								   };

	summaryData.Target = affectedProperty;

	return new ElementSummary(summaryData);
}

/// <summary>Misnamed so that it looks like an "Element"</summary>
[XmlIgnore]
public Dictionary<string, string> DisplayProperties
{
	get { return new Dictionary<string, string>(); }
}

public SiteDefinition SiteDefinition { get; set; }

[XmlIgnore()]
public string FolderName { get; private set; }

[XmlIgnore()]
public string ManifestFile { get; private set; }

[XmlIgnore()]
public string ManifestLocation { get; private set; }

protected override void OnBuildUp(IServiceProvider serviceProvider)
{
	this.ManifestFile = Path.Combine(this.Parent.Location, this.Location + @"\xml\onet.xml");
	this.ManifestLocation = LongFilenameHelper.GetDirectoryName(ManifestFile);
	this.FolderName = LongFilenameHelper.GetLastPathEntry(ManifestLocation);

	// Retrieving the WebTempFiles
	this.WebTempFile.Each(ad => ad.BuildUp(this,serviceProvider));
	
	var filename = Path.Combine(this.Parent.Location, this.Location + @"\xml\onet.xml");
	var fileSystemServices = serviceProvider.GetService<IFileSystemServices>();
	var serializer = serviceProvider.GetService<IDeserializer>();

	//SiteTemplates/sitetemplateName/XML/onet.xml
	var siteDefinition = fileSystemServices.IfFileExistsDo(this, this.ParentApplication, filename, serializer.FixNamespaceAndDeserialize<SiteDefinition>);
	if (siteDefinition.IsSome) {
		this.SiteDefinition = siteDefinition.Value;
		this.SiteDefinition.ManifestFile = this.ManifestFile;
		this.SiteDefinition.ManifestLocation = ManifestLocation;
		this.SiteDefinition.BuildUp(this, serviceProvider);
	}

}


/// <summary>
/// Makes more sense than a simple filename
/// </summary>
[XmlIgnore()]
public string UniqueIdentifier
{
	get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Location); }
}

/// <summary>
/// Makes more sense than a simple filename
/// </summary>
public string ReadableElementName
{
	get { return Location; }
}

/// <summary>
/// Test if a string is referencing this element
/// </summary>
/// <param name="id">Id to compare</param>
/// <returns>True if matches</returns>
public Boolean IsSameId(string id)
{
	if (id == Location) return true;
	else return false;
}

[XmlIgnore]
public bool IsContainedInManifestXml { get; set; }
}
}
