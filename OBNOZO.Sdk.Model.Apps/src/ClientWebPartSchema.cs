namespace OBNOZO.Sdk.Model.Apps
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ClientWebPart", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.ComponentModel.Category("ClientWebParts")]
    [System.ComponentModel.Description("ClientWebPart")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997132.aspx", Title="ClientWebPart element (ElementDefinitionCollection complexType) (AppHostWebFeatures" +
        ")")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj220046.aspx#UXGuide_Extending")]
    public class AppWebClientWebPartDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private AppWebClientWebPartDefinitionContent contentField;
        
        private AppWebClientWebPartProperty[] propertiesField;
        
        private string nameField;
        
        private int defaultWidthField;
        
        private bool defaultWidthFieldSpecified;
        
        private int defaultHeightField;
        
        private bool defaultHeightFieldSpecified;
        
        private string titleField;
        
        private string descriptionField;
        
        public AppWebClientWebPartDefinitionContent Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public AppWebClientWebPartProperty[] Properties {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// Generates a <see cref="T:OBNOZO.Sdk.ElementSummary"/> object that provides a human-readable
        /// summary of this element instance.
        /// </summary>
        /// <param name="affectedProperty">The affected property name, if available.</param>
        /// <param name="withLineInfo">If set to <c>true</c>, line information is also returned (if present).</param>
        /// <returns>The human-readable summary.</returns>
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Name, string.Format(global::aa.iy(-2119107150), Name), affectedProperty, withLineInfo);
        }
        
        /// <summary>
        /// Returns a collection of Key-Value pairs containing readable properties
        /// unique to this element type. Use this to provide detailed element-type-specific
        /// visulization of the element instance.
        /// </summary>
        /// <returns>The display properties.</returns>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { global::aa.iy(-2119107598), Name }
                };
            }
        }
        
        /// <summary>
        /// Returns the localized title. If no resource reference is provided and no resource is
        /// available, the RAW value will be returned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocalizedTitle {
            get {
                return GetResourceString(Title, Title, true);
            }
        }
        
        /// <summary>
        /// Returns the localized description. If no resource reference is provided and no resource is
        /// available, the RAW value will be returned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocalizedDescription {
            get {
                return GetResourceString(Description, Description, true);
            }
        }
        
        /// <summary>
        /// Gets an unique identifier that identifies the element instance globally.
        /// </summary>
        public string UniqueIdentifier {
            get {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, Name);
            }
        }
        
        /// <summary>
        /// Gets the most readable combination of element properties that identify this
        /// element.
        /// </summary>
        /// <remarks>
        /// This is used as replacement for the element type, if no localized title is available.
        /// </remarks>
        /// <value>An easy to read element name.</value>
        public string ReadableElementName {
            get {
                return HelperFunctions.ReturnPropertyWhichIsNotNull(new string[] {
                    Name});
            }
        }
        
        /// <summary>
        /// Determines whether the specified unique identifier is the same as
        /// the identifier for this element.
        /// </summary>
        /// <param name="id">The unique identifier to check.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique identifier is the same as this element; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSameId(string id) {
            if (UniqueIdentifier == id) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ClientWebPart/Content", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997166.aspx", Title="Content element (ClientWebPartDefinition complexType) (AppHostWebFeatures)")]
    public class AppWebClientWebPartDefinitionContent {
        
        private AppWebClientWebPartDefinitionContentType typeField;
        
        private string locationField;
        
        private string srcField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebClientWebPartDefinitionContentType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ClientWebPart/Properties/Property/EnumItems/EnumItem", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997139.aspx", Title="EnumItem element (ClientWebPartEnumItems complexType) (AppHostWebFeatures)")]
    public class AppWebClientWebPartEnumItem {
        
        private string valueField;
        
        private string webDisplayNameField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ClientWebPart/Properties/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title="Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    public class AppWebClientWebPartProperty {
        
        private AppWebClientWebPartEnumItem[] enumItemsField;
        
        private string nameField;
        
        private AppWebClientWebPartPropertyType typeField;
        
        private bool requiresDesignerPermissionField;
        
        private string defaultValueField;
        
        private AppWebWebPartPersonalizationScope personalizationScopeField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EnumItem", IsNullable=false)]
        public AppWebClientWebPartEnumItem[] EnumItems {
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
        public AppWebClientWebPartPropertyType Type {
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
        public AppWebWebPartPersonalizationScope PersonalizationScope {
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
}
