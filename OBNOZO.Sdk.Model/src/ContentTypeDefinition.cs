namespace OBNOZO.Sdk.Model
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Reflection;
	using System.Web;
	using System.Xml;
	using System.Xml.Serialization;
	using OBNOZO.Sdk;
	using OBNOZO.Sdk.Utilities;
	using OBNOZO.Sdk.Model.Extensions;
	using OBNOZO.Sdk.Engine;
	using OBNOZO.Sdk.Attributes;
	using OBNOZO.Sdk.Dependencies;
	using System.CodeDom.Compiler;
	using System.Diagnostics;

	[Category("ContentTypes")]
	[Description("ContentType")]
	[DependencyInformation(CanContainElements = true)]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544268.aspx")]
	[XPath("/Elements/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/List/MetaData/ContentTypes/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544268.aspx", Title="ContentType Element (ContentType)")]
	public class ContentTypeDefinition
		: ChildItem<object>
		, IDependencyInformationProvider
		, IElementSummaryProvider
	{

		#region Fields

		private CTFolderDefinition folderField;
		private CTFieldRefDefinitions fieldRefsField;
		private FormDefinition[] formsField;
		private XmlDocumentDefinition[] xmlDocumentsField;
		private ContentTypeDocumentTemplateDefinition documentTemplateField;
		private string[] textField;
		private string baseTypeField;
		private string idField;
		private string nameField;
		private string groupField;
		private string documentTemplate1Field;
		private string jSLinkField;
		private string resourceFolderField;
		private TRUEFALSE readOnlyField;
		private bool readOnlyFieldSpecified;
		private TRUEFALSE hiddenField;
		private bool hiddenFieldSpecified;
		private TRUEFALSE inheritsField;
		private bool inheritsFieldSpecified;
		private string descriptionField;
		private TRUEFALSE sealedField;
		private bool sealedFieldSpecified;
		private string v2ListTemplateNameField;
		private long versionField;
		private bool versionFieldSpecified;
		private string featureIdField;
		private string progIdField;
		private TRUEFALSE requireClientRenderingOnNewField;
		private bool requireClientRenderingOnNewFieldSpecified;
		private string newDocumentControlField;
		private TRUEFALSE overwriteField;
		private bool overwriteFieldSpecified;
		private TRUEFALSE pushDownChangedResourceFilesOnlyField;
		private bool pushDownChangedResourceFilesOnlyFieldSpecified;

		#endregion

		#region Methods

		/// <summary>
		/// Génère le résumé de l'objet
		/// </summary>
		/// <param name="affectedProperty">Propriété concernée</param>
		/// <param name="withLineInfo">Indique si on récupère les informations d'indentation</param>
		/// <returns>Résumé de la définition (contient un fichier temporaire)</returns>
		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			// Récupère l'xpath (c'est plus simple, c'est déjà calculé)
			string xpath = this.GetXPath();
			if (this.Parent is ListDefinition)
			{
				// Dans ce cas, on déclenche le summary de la liste, et on change le xpath sur lequel on travaille
				ElementSummary result = this.Parent.GetSummary(affectedProperty, withLineInfo);
				IXmlLineInfo lineInfo = withLineInfo ? OBNOZO.Sdk.Engine.Location.Find(result.TempFileName, xpath, affectedProperty) : new NulloXmlElementInfo();
				result.LineNumber = lineInfo.LineNumber;
				result.LinePosition = lineInfo.LinePosition;
				return result;
			}
			else
			{
				// Sinon, c'est le standard
				if (this.Parent is ElementManifestReference)
				{
					ElementManifestReference elementManifestReference = this.Parent as ElementManifestReference;
					// On génère le Summary
					ElementSummaryData result = new ElementSummaryData(this.ParentPackage)
																{
																	Name = this.Name,
																	WspRelativeFileName = elementManifestReference.ElementFileName,
																	WspRelativeSourceCodeFilename = elementManifestReference.ElementFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
																	HiveRelativeFileName = elementManifestReference.HiveRelativeFileName,
																	LineInfo = withLineInfo ? OBNOZO.Sdk.Engine.Location.Find(elementManifestReference.ElementFile, xpath, affectedProperty) : new NulloXmlElementInfo(),
																	TempFileName = elementManifestReference.ElementFile, // Dans cette configuration, le TempFileName correspond au fichier d'origine
																};
					return new ElementSummary(result);
				}
				else
				{
					// Si ce n'est pas une liste, ni une référence, on ne sait pas traiter
					return this.Parent.GetSummary(affectedProperty, withLineInfo);
				}
			}

		}


		/// <summary>
		/// Construit l'Xpath vers l'instance courante
		/// </summary>
		/// <returns>Xpath vers l'instance courante</returns>
		public string GetXPath()
		{
			if (this.Parent is ListDefinition)
				return string.Format("/ns:List/ns:MetaData/ns:ContentTypes/ns:ContentType[@ID='{0}']", ID);
			return string.Format("/ns:Elements/ns:ContentType[@ID='{0}']", ID);
		}

		/// <summary>
		/// Construit les relations à partir des informations précédemment implémentées
		/// </summary>
		/// <param name="serviceProvider">Service Provider</param>
		protected override void OnBuildUp(IServiceProvider serviceProvider)
		{
			base.OnBuildUp(serviceProvider);

			//Cas des FieldRefs pouvant être en FieldRef ou RemoveFieldRef ... on va changer ça !
			if (this.FieldRefs != null && this.FieldRefs.Items != null)
			{
				for (int i = 0; i < this.FieldRefs.ItemsElementName.Length; i++)
				{
					if (this.FieldRefs.ItemsElementName[i] == ItemsChoiceType3.FieldRef)
					{
						FieldRefInCTDefinition classtype = new FieldRefInCTDefinition();
						// on a besoin du builup pour avoir les infos de la CT, on le refait ensuite après ajout, mais ça garde la structure de parenté correcte
						((CTFieldRefDefinition)this.FieldRefs.Items[i]).BuildUp(this, serviceProvider);
						// On recopie les attributs obtenu en "" dans le nouvel objets
						CopyAttributes((CTFieldRefDefinition)this.FieldRefs.Items[i], classtype);
						classtype.BuildUp(this, serviceProvider);
						// on remplace l'item avec son nouveau type
						this.FieldRefs.Items[i] = classtype;

					}
					else if (this.FieldRefs.ItemsElementName[i] == ItemsChoiceType3.RemoveFieldRef)
					{
						RemoveFieldRefDefinition classtype = new RemoveFieldRefDefinition();
						// on a besoin du builup pour avoir les infos de la CT, on le refait ensuite après ajout, mais ça garde la structure de parenté correcte
						((CTFieldRefDefinition)this.FieldRefs.Items[i]).BuildUp(this, serviceProvider);
						// On recopie les attributs obtenu en "" dans le nouvel objets
						CopyAttributes((CTFieldRefDefinition)this.FieldRefs.Items[i], classtype);
						classtype.BuildUp(this, serviceProvider);

						// on remplace l'item avec son nouveau type
						this.FieldRefs.Items[i] = classtype;
					}
					else if (this.FieldRefs.ItemsElementName[i] == 0)
						((CTFieldRefDefinition)this.FieldRefs.Items[i]).BuildUp(this, serviceProvider);
				}
			}


		}

		/// <summary>
		/// Recopie les attributs d'un objets sur un autre, même s'il est d'un type différent. Les propriétés non existantes ou en lecture seule ne sont pas traité
		/// </summary>
		/// <param name="cTFieldRefDefinition"></param>
		/// <param name="newItem"></param>
		private void CopyAttributes(CTFieldRefDefinition cTFieldRefDefinition, CTFieldRefDefinition newItem)
		{
			foreach (PropertyInfo prop in cTFieldRefDefinition.GetType().GetProperties())
			{
				try
				{
					object value = prop.GetValue(cTFieldRefDefinition, null);
					PropertyInfo oldProp = newItem.GetType().GetProperty(prop.Name);
					if (oldProp.CanWrite)
                        oldProp.SetValue(newItem, value, null);
				}
				catch
				{

				}
			}
			
		}

		#endregion

		#region IDependencyInformationProvider Members


		/// <summary>
		/// Accesseur aux propriétés
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties
		{
			get
			{
				return new Dictionary<string, string>()
				{
					{   "Description",  LocalizedDescription ?? "[Not set]"  },
					{   "Group",        LocalizedGroup ?? "[Not set]" },
					{   "Hidden",       this.HiddenSpecified ? Hidden.ToBoolean().ToString() : "FALSE" }

				};
			}
		}

		/// <summary>
		/// Récupère le nom affichable de l'élément
		/// </summary>
		[XmlIgnore]
		public string LocalizedName
		{
			get
			{
				return base.GetResourceString(this.Name, this.Name, true);
			}
		}

		/// <summary>
		/// Récupère la description de l'élément
		/// </summary>
		[XmlIgnore]
		public string LocalizedDescription
		{
			get
			{
				return base.GetResourceString(this.Description, this.Description, true);
			}
		}

		/// <summary>
		/// Récupère le groupe de la ContentType
		/// </summary>
		[XmlIgnore]
		public string LocalizedGroup
		{
			get
			{
				return base.GetResourceString(this.Group, this.Group, true);
			}
		}


		/// <summary>
		/// Retourne un identifiant stable et unique du composant
		/// </summary>
		public string UniqueIdentifier
		{
			get
			{
				if (this.Parent is ListDefinition)
					return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ID, this.Name, (this.Parent as ListDefinition).UniqueIdentifier);
				else if (this.Parent is ElementManifestReference)
					return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ID, this.Name, (this.Parent as ElementManifestReference).Parent.Id);
				else
					return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ID, this.Name, this.Parent is ListDefinition ? "List" : "CT");
			}

		}



		/// <summary>
		/// Récupère le nom lisible
		/// </summary>
		public string ReadableElementName
		{
			get
			{
				return LocalizedName ?? ID;
			}
		}

		/// <summary>
		/// Equivalence entre id
		/// </summary>
		/// <param name="id">id à tester</param>
		/// <returns>Si égal</returns>
		public bool IsSameId(string id)
		{
			if (this.ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
				return true;
			return false;
		}

		/// <summary>
		/// Retourne le nom lisible de l'élément parent
		/// </summary>
		public string GetParentReadableElementName()
		{
			if (this.Parent is ElementManifestReference)
				return (this.Parent as ElementManifestReference).Parent.ReadableElementName;
			if (this.Parent is ListDefinition)
				return (this.Parent as ListDefinition).ReadableElementName;
			return "";
		}

		/// <summary>
		/// Retourne le type de l'élément parent
		/// </summary>
		public string GetParentTypeName()
		{
			if (this.Parent is ElementManifestReference)
				return "Feature";
			if (this.Parent is ListDefinition)
				return "ListDefinition";
			return "";
		}

		#endregion

		#region Properties

		[DoNotIterate()]
		public CTFolderDefinition Folder
		{
			get
			{
				return this.folderField;
			}
			set
			{
				this.folderField = value;
			}
		}

		public CTFieldRefDefinitions FieldRefs
		{
			get
			{
				return this.fieldRefsField;
			}
			set
			{
				this.fieldRefsField = value;
			}
		}

		[XmlArray(IsNullable=true)]
		[XmlArrayItem("Form", IsNullable=false)]
		[DoNotIterate()]
		public FormDefinition[] Forms
		{
			get
			{
				return this.formsField;
			}
			set
			{
				this.formsField = value;
			}
		}

		[XmlArrayItem("XmlDocument", IsNullable=false)]
		[DoNotIterate()]
		public XmlDocumentDefinition[] XmlDocuments
		{
			get
			{
				return this.xmlDocumentsField;
			}
			set
			{
				this.xmlDocumentsField = value;
			}
		}

		[DoNotIterate()]
		public ContentTypeDocumentTemplateDefinition DocumentTemplate
		{
			get
			{
				return this.documentTemplateField;
			}
			set
			{
				this.documentTemplateField = value;
			}
		}

		[XmlTextAttribute()]
		public string[] Text
		{
			get
			{
				return this.textField;
			}
			set
			{
				this.textField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string BaseType
		{
			get
			{
				return this.baseTypeField;
			}
			set
			{
				this.baseTypeField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		[XmlAttributeAttribute()]
		[LocalizableProperty()]
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		[XmlAttributeAttribute()]
		[LocalizableProperty()]
		public string Group
		{
			get
			{
				return this.groupField;
			}
			set
			{
				this.groupField = value;
			}
		}

		[XmlAttributeAttribute("DocumentTemplate")]
		public string DocumentTemplate1
		{
			get
			{
				return this.documentTemplate1Field;
			}
			set
			{
				this.documentTemplate1Field = value;
			}
		}

		[XmlAttributeAttribute()]
		public string JSLink
		{
			get
			{
				return this.jSLinkField;
			}
			set
			{
				this.jSLinkField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string ResourceFolder
		{
			get
			{
				return this.resourceFolderField;
			}
			set
			{
				this.resourceFolderField = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ReadOnly
		{
			get
			{
				return this.readOnlyField;
			}
			set
			{
				this.readOnlyField = value;
			}
		}

		[XmlIgnore]
		public bool ReadOnlySpecified
		{
			get
			{
				return this.readOnlyFieldSpecified;
			}
			set
			{
				this.readOnlyFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Hidden
		{
			get
			{
				return this.hiddenField;
			}
			set
			{
				this.hiddenField = value;
			}
		}

		[XmlIgnore]
		public bool HiddenSpecified
		{
			get
			{
				return this.hiddenFieldSpecified;
			}
			set
			{
				this.hiddenFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Inherits
		{
			get
			{
				return this.inheritsField;
			}
			set
			{
				this.inheritsField = value;
			}
		}

		[XmlIgnore]
		public bool InheritsSpecified
		{
			get
			{
				return this.inheritsFieldSpecified;
			}
			set
			{
				this.inheritsFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		[LocalizableProperty()]
		public string Description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Sealed
		{
			get
			{
				return this.sealedField;
			}
			set
			{
				this.sealedField = value;
			}
		}

		[XmlIgnore]
		public bool SealedSpecified
		{
			get
			{
				return this.sealedFieldSpecified;
			}
			set
			{
				this.sealedFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public string V2ListTemplateName
		{
			get
			{
				return this.v2ListTemplateNameField;
			}
			set
			{
				this.v2ListTemplateNameField = value;
			}
		}

		[XmlAttributeAttribute()]
		public long Version
		{
			get
			{
				return this.versionField;
			}
			set
			{
				this.versionField = value;
			}
		}

		[XmlIgnore]
		public bool VersionSpecified
		{
			get
			{
				return this.versionFieldSpecified;
			}
			set
			{
				this.versionFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public string FeatureId
		{
			get
			{
				return this.featureIdField;
			}
			set
			{
				this.featureIdField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string ProgId
		{
			get
			{
				return this.progIdField;
			}
			set
			{
				this.progIdField = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE RequireClientRenderingOnNew
		{
			get
			{
				return this.requireClientRenderingOnNewField;
			}
			set
			{
				this.requireClientRenderingOnNewField = value;
			}
		}

		[XmlIgnore]
		public bool RequireClientRenderingOnNewSpecified
		{
			get
			{
				return this.requireClientRenderingOnNewFieldSpecified;
			}
			set
			{
				this.requireClientRenderingOnNewFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public string NewDocumentControl
		{
			get
			{
				return this.newDocumentControlField;
			}
			set
			{
				this.newDocumentControlField = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Overwrite
		{
			get
			{
				return this.overwriteField;
			}
			set
			{
				this.overwriteField = value;
			}
		}

		[XmlIgnore]
		public bool OverwriteSpecified
		{
			get
			{
				return this.overwriteFieldSpecified;
			}
			set
			{
				this.overwriteFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE PushDownChangedResourceFilesOnly
		{
			get
			{
				return this.pushDownChangedResourceFilesOnlyField;
			}
			set
			{
				this.pushDownChangedResourceFilesOnlyField = value;
			}
		}

		[XmlIgnore]
		public bool PushDownChangedResourceFilesOnlySpecified
		{
			get
			{
				return this.pushDownChangedResourceFilesOnlyFieldSpecified;
			}
			set
			{
				this.pushDownChangedResourceFilesOnlyFieldSpecified = value;
			}
		}

		#endregion

	}
}
