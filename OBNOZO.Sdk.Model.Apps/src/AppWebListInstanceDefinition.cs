namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <summary>
    /// ListInstance Element (List Instance)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("ListInstance")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ListInstance", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.ComponentModel.CategoryAttribute("ListInstances")]
    [OBNOZO.Sdk.SchemaUrlAttribute(@"http://msdn.microsoft.com/en-us/library/ms476062.aspx", Title=@"ListInstance Element (List Instance)")]
    [OBNOZO.Sdk.SchemaUrlAttribute(@"http://msdn.microsoft.com/en-us/library/ms476062.aspx")]
    public class AppWebListInstanceDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private object itemField;
        
        private string[] textField;
        
        private string descriptionField;
        
        private string featureIdField;
        
        private string idField;
        
        private string titleField;
        
        private AppWebTRUEFALSE onQuickLaunchField;
        
        private bool onQuickLaunchFieldSpecified;
        
        private AppWebTRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;
        
        private string quickLaunchUrlField;
        
        private string documentTemplateField;
        
        private int templateTypeField;
        
        private bool templateTypeFieldSpecified;
        
        private string urlField;
        
        private string customSchemaField;
        
        private string hyperlinkBaseUrlField;
        
        private AppWebTRUEFALSE versioningEnabledField;
        
        private bool versioningEnabledFieldSpecified;
        
        private AppWebTRUEFALSE hiddenField;
        
        private bool hiddenFieldSpecified;
        
        public AppWebListInstanceDefinition() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Data", typeof(AppWebDataDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("DataSource", typeof(AppWebListDataSourceDefinition))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [OBNOZO.Sdk.Attributes.LocalizablePropertyAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [OBNOZO.Sdk.Attributes.LocalizablePropertyAttribute()]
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
        public AppWebTRUEFALSE OnQuickLaunch {
            get {
                return this.onQuickLaunchField;
            }
            set {
                this.onQuickLaunchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnQuickLaunchSpecified {
            get {
                return this.onQuickLaunchFieldSpecified;
            }
            set {
                this.onQuickLaunchFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QuickLaunchUrl {
            get {
                return this.quickLaunchUrlField;
            }
            set {
                this.quickLaunchUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentTemplate {
            get {
                return this.documentTemplateField;
            }
            set {
                this.documentTemplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TemplateType {
            get {
                return this.templateTypeField;
            }
            set {
                this.templateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TemplateTypeSpecified {
            get {
                return this.templateTypeFieldSpecified;
            }
            set {
                this.templateTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomSchema {
            get {
                return this.customSchemaField;
            }
            set {
                this.customSchemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HyperlinkBaseUrl {
            get {
                return this.hyperlinkBaseUrlField;
            }
            set {
                this.hyperlinkBaseUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE VersioningEnabled {
            get {
                return this.versioningEnabledField;
            }
            set {
                this.versioningEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersioningEnabledSpecified {
            get {
                return this.versioningEnabledFieldSpecified;
            }
            set {
                this.versioningEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HiddenSpecified {
            get {
                return this.hiddenFieldSpecified;
            }
            set {
                this.hiddenFieldSpecified = value;
            }
        }

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            if (!TemplateTypeSpecified)
                return BuildSummary(Title, string.Format("List : {0}", Title), affectedProperty, withLineInfo);
            return BuildSummary(Title, string.Format("{0} List", TemplateType), affectedProperty, withLineInfo);
        }

        
        /// <summary>
        /// Gets the display properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Title",LocalizedTitle },
                    { "Description",LocalizedDescription },
                    { "FeatureId",FeatureId },
                    { "TemplateType",TemplateTypeSpecified?TemplateType.ToString():string.Empty }
                };
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedTitle
        {
            get
            {
                return GetResourceString(Title, Title, true);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedDescription
        {
            get
            {
                return GetResourceString(Description, Description, true);
            }
        }


        public string UniqueIdentifier
        {
            get { return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Title, Url); }
        }

        public override string ReadableElementName
        {
            get
            {
                if (string.IsNullOrEmpty(LocalizedTitle))
                    return Id;
                return LocalizedTitle;
            }
        }

        public bool IsSameId(string id)
        {
            if (id == Url) return true;
            return false;
        }
    }
}
