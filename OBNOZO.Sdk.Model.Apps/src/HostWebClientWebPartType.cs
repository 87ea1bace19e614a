namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997166.aspx", Title="Content element (ClientWebPartDefinition complexType) (AppHostWebFeatures)")]
    [XPathAttribute("/Elements/ClientWebPart/Content", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebClientWebPartDefinitionContent {
        
        private HostWebClientWebPartDefinitionContentType typeField;
        
        private string srcField;
        
        public HostWebClientWebPartDefinitionContent() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebClientWebPartDefinitionContentType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Src {
            get {
                return this.srcField;
            }
            set {
                this.srcField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997132.aspx", Title="ClientWebPart element (ElementDefinitionCollection complexType) (AppHostWebFeatures)")]
    [CategoryAttribute("ClientWebParts")]
    [DescriptionAttribute("ClientWebPart")]
    [XPathAttribute("/Elements/ClientWebPart", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/office/jj997132.aspx")]
    public class HostWebClientWebPartDefinition : HostWebElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider {
        
        private HostWebClientWebPartDefinitionContent contentField;
        
        private HostWebClientWebPartProperty[] propertiesField;
        
        private string nameField;
        
        private int defaultWidthField;
        
        private bool defaultWidthFieldSpecified;
        
        private int defaultHeightField;
        
        private bool defaultHeightFieldSpecified;
        
        private string titleField;
        
        private string descriptionField;
        
        public HostWebClientWebPartDefinition() {
        }
        
        public HostWebClientWebPartDefinitionContent Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public HostWebClientWebPartProperty[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DefaultWidth {
            get {
                return this.defaultWidthField;
            }
            set {
                this.defaultWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultWidthSpecified {
            get {
                return this.defaultWidthFieldSpecified;
            }
            set {
                this.defaultWidthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DefaultHeight {
            get {
                return this.defaultHeightField;
            }
            set {
                this.defaultHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultHeightSpecified {
            get {
                return this.defaultHeightFieldSpecified;
            }
            set {
                this.defaultHeightFieldSpecified = value;
            }
        }
        
        [LocalizableProperty()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [LocalizableProperty()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Name, string.Format("HostWeb webpart: {0}", Name), affectedProperty,
                                withLineInfo);
        }

        #region IDependencyInformationProvider Members

        [XmlIgnore()]
        public Dictionary<string, string> DisplayProperties {
            get { return new Dictionary<string, string> { { "Feature ID", Name } }; }
        }

        /// <summary>
        /// Gets the localized title.
        /// </summary>
        /// <value>The localized title.</value>
        [XmlIgnore()]
        public string LocalizedTitle {
            get { return GetResourceString(Title, Title, true); }
        }

        /// <summary>
        /// Gets the localized description.
        /// </summary>
        /// <value>The localized description.</value>
        [XmlIgnore()]
        public string LocalizedDescription {
            get { return GetResourceString(Description, Description, true); }
        }

        public string UniqueIdentifier {
            get {
              return DependencyHelper.MakeSafeUniqueIdentifier(this,

                    new string[] {Parent.UniqueIdentifier, Name });
            }
        }


        /// <summary>
        /// Gets the readable element name (this is used to display a more friendly name for an element)
        /// </summary>
        /// <value>
        /// The readable element name.
        /// </value>
        public string ReadableElementName {
            get
            {
                return HelperFunctions.ReturnPropertyWhichIsNotNull( Name);
            }
        }

        public bool IsSameId(string id) {
            if (this.UniqueIdentifier == id) {
                return true;
            }
            return false;
        }

        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title="Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    [XPathAttribute("/Elements/ClientWebPart/Properties/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebClientWebPartProperty {
        
        private HostWebClientWebPartEnumItem[] enumItemsField;
        
        private string nameField;
        
        private HostWebClientWebPartPropertyType typeField;
        
        private bool requiresDesignerPermissionField;
        
        private string defaultValueField;
        
        private HostWebWebPartPersonalizationScope personalizationScopeField;
        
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
        
        public HostWebClientWebPartProperty() {
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EnumItem", IsNullable=false)]
        public HostWebClientWebPartEnumItem[] EnumItems {
            get {
                return this.enumItemsField;
            }
            set {
                this.enumItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebClientWebPartPropertyType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RequiresDesignerPermission {
            get {
                return this.requiresDesignerPermissionField;
            }
            set {
                this.requiresDesignerPermissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebWebPartPersonalizationScope PersonalizationScope {
            get {
                return this.personalizationScopeField;
            }
            set {
                this.personalizationScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonalizationScopeSpecified {
            get {
                return this.personalizationScopeFieldSpecified;
            }
            set {
                this.personalizationScopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PersonalizableIsSensitive {
            get {
                return this.personalizableIsSensitiveField;
            }
            set {
                this.personalizableIsSensitiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonalizableIsSensitiveSpecified {
            get {
                return this.personalizableIsSensitiveFieldSpecified;
            }
            set {
                this.personalizableIsSensitiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WebBrowsable {
            get {
                return this.webBrowsableField;
            }
            set {
                this.webBrowsableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebBrowsableSpecified {
            get {
                return this.webBrowsableFieldSpecified;
            }
            set {
                this.webBrowsableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebDisplayName {
            get {
                return this.webDisplayNameField;
            }
            set {
                this.webDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebDescription {
            get {
                return this.webDescriptionField;
            }
            set {
                this.webDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebCategory {
            get {
                return this.webCategoryField;
            }
            set {
                this.webCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ManagedLinkFixup {
            get {
                return this.managedLinkFixupField;
            }
            set {
                this.managedLinkFixupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManagedLinkFixupSpecified {
            get {
                return this.managedLinkFixupFieldSpecified;
            }
            set {
                this.managedLinkFixupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ManagedLinkConvertServerLinksToRelative {
            get {
                return this.managedLinkConvertServerLinksToRelativeField;
            }
            set {
                this.managedLinkConvertServerLinksToRelativeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManagedLinkConvertServerLinksToRelativeSpecified {
            get {
                return this.managedLinkConvertServerLinksToRelativeFieldSpecified;
            }
            set {
                this.managedLinkConvertServerLinksToRelativeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Multilingual {
            get {
                return this.multilingualField;
            }
            set {
                this.multilingualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultilingualSpecified {
            get {
                return this.multilingualFieldSpecified;
            }
            set {
                this.multilingualFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997139.aspx", Title="EnumItem element (ClientWebPartEnumItems complexType) (AppHostWebFeatures)")]
    [XPathAttribute("/Elements/ClientWebPart/Properties/Property/EnumItems/EnumItem", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebClientWebPartEnumItem {
        
        private string valueField;
        
        private string webDisplayNameField;
        
        public HostWebClientWebPartEnumItem() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebDisplayName {
            get {
                return this.webDisplayNameField;
            }
            set {
                this.webDisplayNameField = value;
            }
        }
    }
}
