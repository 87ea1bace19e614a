#pragma warning disable 1591
#region XmlElementAttribute

namespace OBNOZO.Sdk.Model
{

	using System.Linq;
	using System.Xml.Serialization;
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.CategoryAttribute("Files")]
	[System.ComponentModel.DescriptionAttribute("File")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266227.aspx", Title="File Element (DeploymentManifest - SPGenericObject)")]
	[OBNOZO.Sdk.DependencyInformation(CanContainElements=true)]
	[OBNOZO.Sdk.XPathAttribute("/Elements/Module/File", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Modules/Module/File", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[OBNOZO.Sdk.XPathAttribute("/Project/Modules/Module/File", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class FileDefinition : ChildItem<ModuleDefinition>, OBNOZO.Sdk.Model.IElementSummaryProvider, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, OBNOZO.Sdk.Model.IModuleFileDefinition{
		private object[] itemsField;
		
		private TRUEFALSE ignoreIfAlreadyExistsField;
		
		private bool ignoreIfAlreadyExistsFieldSpecified;
		
		private string nameField;
		
		private TrueFalseMixed navBarHomeField;

		private bool navBarHomeFieldSpecified;
		
		private string pathField;
		
		private FileGhostType typeField;

		private bool typeFieldSpecified;
		
		private FileLevelType levelField;

		private bool levelFieldSpecified;
		
		private string urlField;
		
		private TRUEFALSE doGUIDFixUpField;

		private bool doGUIDFixUpFieldSpecified;
		
		private string documentTemplateForListField;
		
		private TRUEFALSE replaceContentField;

		private bool replaceContentFieldSpecified;
		
		public FileDefinition() {
			this.ElementsFileName = string.Empty;
			this.ElementsFile = string.Empty;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
			get {
				var result = new System.Collections.Generic.Dictionary<string, string>();
				result["Url"] = Url;
				result["Path"] = Path;
				result["Type"] = Type.ToString();
				return result;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ElementsFile { get; private set; }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ElementsFileName { get; private set; }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[OBNOZO.Sdk.Utilities.DoNotIterateAttribute()]
		public IModuleDefinition ParentModule {
			get {
				return this.Parent;
			}
		}

		private const string XPathTemplatePath = "/ns:Elements/ns:Module/ns:File[@Path='{0}']";
		
		private const string XPathTemplateUrl = "/ns:Elements/ns:Module/ns:File[@Url='{0}']";
		
		public OBNOZO.Sdk.Model.ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
			OBNOZO.Sdk.Model.ElementSummary result = this.Parent.GetSummary(affectedProperty, withLineInfo);
			try {
				System.Xml.IXmlLineInfo info;
				if (!string.IsNullOrEmpty(this.Path)) {
					info = (withLineInfo)? OBNOZO.Sdk.Engine.Location.Find(result.TempFileName, string.Format(XPathTemplatePath, this.Path), affectedProperty): new OBNOZO.Sdk.Engine.NulloXmlElementInfo();
					result.LineNumber = info.LineNumber;
					result.LinePosition = info.LinePosition;
				}
				else if (!string.IsNullOrEmpty(this.Url)) {
					info = (withLineInfo)? OBNOZO.Sdk.Engine.Location.Find(result.TempFileName, string.Format(XPathTemplateUrl, this.Url), affectedProperty): new OBNOZO.Sdk.Engine.NulloXmlElementInfo();
					result.LineNumber = info.LineNumber;
					result.LinePosition = info.LinePosition;
				}
			} catch {}
			
			return result;
		}
		
		protected override void OnBuildUp(System.IServiceProvider serviceProvider) {
			this.ElementsFile = this.Parent.ElementFile;
			this.ElementsFileName = this.Parent.ElementFileName;
			
			if (this.Items != null) {
				foreach (OBNOZO.Sdk.Model.IChildItem<FileDefinition> i in this.Items.OfType<OBNOZO.Sdk.Model.IChildItem<FileDefinition>>()) {
					try {
						i.BuildUp(this, serviceProvider);
					} catch {}
				}
			}
		}

		private string GetName() {
			if (!string.IsNullOrEmpty(this.Name)) {
				return this.Name;
			}
			else if (!string.IsNullOrEmpty(this.Path) && this.Path.Contains("/")) {
				return this.Path.Substring(this.Path.LastIndexOf("/") + 1);
			}
			else {
				return this.Url;
			}
		}
		
		public string UniqueIdentifier {
			get {
				return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.GetName());
			}
		}
		
		public string ReadableElementName {
			get {
				return this.GetName();
			}
		}
		
		public bool IsSameId(string id) {
			return false;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("AllUsersWebPart", typeof(WebPartDefinition))]
		[System.Xml.Serialization.XmlElementAttribute("NavBarPage", typeof(NavBarPageDefinition))]
		[System.Xml.Serialization.XmlElementAttribute("Property", typeof(PropertyValueAttributeDefinition))]
		[System.Xml.Serialization.XmlElementAttribute("WebPartConnection", typeof(WebPartConnectionDefinition))]
		[OBNOZO.Sdk.Utilities.DoNotIterateAttribute()]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public TRUEFALSE IgnoreIfAlreadyExists {
			get {
				return this.ignoreIfAlreadyExistsField;
			}
			set {
				this.ignoreIfAlreadyExistsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IgnoreIfAlreadyExistsSpecified {
			get {
				return this.ignoreIfAlreadyExistsFieldSpecified;
			}
			set {
				this.ignoreIfAlreadyExistsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public TrueFalseMixed NavBarHome {
			get {
				return this.navBarHomeField;
			}
			set {
				this.navBarHomeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NavBarHomeSpecified {
			get {
				return this.navBarHomeFieldSpecified;
			}
			set {
				this.navBarHomeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Path {
			get {
				return this.pathField;
			}
			set {
				this.pathField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public FileGhostType Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TypeSpecified {
			get {
				return this.typeFieldSpecified;
			}
			set {
				this.typeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public FileLevelType Level {
			get {
				return this.levelField;
			}
			set {
				this.levelField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool LevelSpecified {
			get {
				return this.levelFieldSpecified;
			}
			set {
				this.levelFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Url {
			get {
				return this.urlField;
			}
			set {
				this.urlField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public TRUEFALSE DoGUIDFixUp {
			get {
				return this.doGUIDFixUpField;
			}
			set {
				this.doGUIDFixUpField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DoGUIDFixUpSpecified {
			get {
				return this.doGUIDFixUpFieldSpecified;
			}
			set {
				this.doGUIDFixUpFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string DocumentTemplateForList {
			get {
				return this.documentTemplateForListField;
			}
			set {
				this.documentTemplateForListField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public TRUEFALSE ReplaceContent {
			get {
				return this.replaceContentField;
			}
			set {
				this.replaceContentField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ReplaceContentSpecified {
			get {
				return this.replaceContentFieldSpecified;
			}
			set {
				this.replaceContentFieldSpecified = value;
			}
		}
	}
}

#endregion
#pragma warning restore 1591
