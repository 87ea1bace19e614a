namespace OBNOZO.Sdk.Model
{
	using System;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;
	using System.Diagnostics;
	using System.ComponentModel;
	
	/// <summary>
	/// Defines a property of a client-side Web Part.
	/// </summary>
	[GeneratedCodeAttribute ("OBNOZO.XsdGenerator", "1.0.0.0")]
	[SerializableAttribute ()]
	[DebuggerStepThroughAttribute ()]
	[DesignerCategoryAttribute ("code")]
	[XmlTypeAttribute (Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/ClientWebPart/Properties/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class ClientWebPartProperty {
		
		private ClientWebPartEnumItem[] enumItemsField;
		
		private string nameField;
		
		private ClientWebPartPropertyType typeField;
		
		private bool requiresDesignerPermissionField;
		
		private string defaultValueField;
		
		private WebPartPersonalizationScope personalizationScopeField;
		
		private bool personalizationScopeFieldSpecified;
		
		private bool personalizableIsSensitiveField;
		
		private bool personalizableIsSensitiveFieldSpecified;
		
		private bool webBrowsableField;
		
		private bool webBrowsableFieldSpecified;
		
		private string webDisplayNameField;
		
		private string webDescriptionField;
		
		private string webCategoryField;
		
		private bool managedLinkFixupField;
		
		private bool managedLinkFixupFieldSpecified;
		
		private bool managedLinkConvertServerLinksToRelativeField;
		
		private bool managedLinkConvertServerLinksToRelativeFieldSpecified;
		
		private bool multilingualField;
		
		private bool multilingualFieldSpecified;
		
		[XmlArrayItemAttribute ("EnumItem", IsNullable=false)]
		public ClientWebPartEnumItem[] EnumItems {
			get {
				return this.enumItemsField;
			}
			set {
				this.enumItemsField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public ClientWebPartPropertyType Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public bool RequiresDesignerPermission {
			get {
				return this.requiresDesignerPermissionField;
			}
			set {
				this.requiresDesignerPermissionField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string DefaultValue {
			get {
				return this.defaultValueField;
			}
			set {
				this.defaultValueField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public WebPartPersonalizationScope PersonalizationScope {
			get {
				return this.personalizationScopeField;
			}
			set {
				this.personalizationScopeField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool PersonalizationScopeSpecified {
			get {
				return this.personalizationScopeFieldSpecified;
			}
			set {
				this.personalizationScopeFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public bool PersonalizableIsSensitive {
			get {
				return this.personalizableIsSensitiveField;
			}
			set {
				this.personalizableIsSensitiveField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool PersonalizableIsSensitiveSpecified {
			get {
				return this.personalizableIsSensitiveFieldSpecified;
			}
			set {
				this.personalizableIsSensitiveFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public bool WebBrowsable {
			get {
				return this.webBrowsableField;
			}
			set {
				this.webBrowsableField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool WebBrowsableSpecified {
			get {
				return this.webBrowsableFieldSpecified;
			}
			set {
				this.webBrowsableFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string WebDisplayName {
			get {
				return this.webDisplayNameField;
			}
			set {
				this.webDisplayNameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string WebDescription {
			get {
				return this.webDescriptionField;
			}
			set {
				this.webDescriptionField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string WebCategory {
			get {
				return this.webCategoryField;
			}
			set {
				this.webCategoryField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public bool ManagedLinkFixup {
			get {
				return this.managedLinkFixupField;
			}
			set {
				this.managedLinkFixupField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool ManagedLinkFixupSpecified {
			get {
				return this.managedLinkFixupFieldSpecified;
			}
			set {
				this.managedLinkFixupFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public bool ManagedLinkConvertServerLinksToRelative {
			get {
				return this.managedLinkConvertServerLinksToRelativeField;
			}
			set {
				this.managedLinkConvertServerLinksToRelativeField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool ManagedLinkConvertServerLinksToRelativeSpecified {
			get {
				return this.managedLinkConvertServerLinksToRelativeFieldSpecified;
			}
			set {
				this.managedLinkConvertServerLinksToRelativeFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public bool Multilingual {
			get {
				return this.multilingualField;
			}
			set {
				this.multilingualField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool MultilingualSpecified {
			get {
				return this.multilingualFieldSpecified;
			}
			set {
				this.multilingualFieldSpecified = value;
			}
		}
	}
}
