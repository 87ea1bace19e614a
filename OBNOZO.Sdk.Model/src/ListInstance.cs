#pragma warning disable 1591

namespace OBNOZO.Sdk.Model {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Lists/List", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543874.aspx", Title="List Element (Site)")]
    public class ListInstance {
        
        private DataDefinition dataField;
        
        private string urlField;
        
        private string quickLaunchUrlField;
        
        private int typeField;
        
        private bool typeFieldSpecified;
        
        private string titleField;
        
        private string featureIdField;
        
        private string emailAliasField;
        
        private string descriptionField;
        
        private string customSchemaField;
        
        private string hyperlinkBaseUrlField;
        
        private TRUEFALSE versioningEnabledField;
        
        private bool versioningEnabledFieldSpecified;
        
        private TRUEFALSE enableMinorVersionsField;
        
        private bool enableMinorVersionsFieldSpecified;
        
        private TRUEFALSE enableContentTypesField;
        
        private bool enableContentTypesFieldSpecified;
        
        private TRUEFALSE forceCheckoutField;
        
        private bool forceCheckoutFieldSpecified;
        
        private TRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;
        
        /// <remarks/>
        [OBNOZO.Sdk.Utilities.DoNotIterateAttribute()]
        public DataDefinition Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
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
        public string QuickLaunchUrl {
            get {
                return this.quickLaunchUrlField;
            }
            set {
                this.quickLaunchUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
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
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EmailAlias {
            get {
                return this.emailAliasField;
            }
            set {
                this.emailAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomSchema {
            get {
                return this.customSchemaField;
            }
            set {
                this.customSchemaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HyperlinkBaseUrl {
            get {
                return this.hyperlinkBaseUrlField;
            }
            set {
                this.hyperlinkBaseUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE VersioningEnabled {
            get {
                return this.versioningEnabledField;
            }
            set {
                this.versioningEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersioningEnabledSpecified {
            get {
                return this.versioningEnabledFieldSpecified;
            }
            set {
                this.versioningEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE EnableMinorVersions {
            get {
                return this.enableMinorVersionsField;
            }
            set {
                this.enableMinorVersionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableMinorVersionsSpecified {
            get {
                return this.enableMinorVersionsFieldSpecified;
            }
            set {
                this.enableMinorVersionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE EnableContentTypes {
            get {
                return this.enableContentTypesField;
            }
            set {
                this.enableContentTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableContentTypesSpecified {
            get {
                return this.enableContentTypesFieldSpecified;
            }
            set {
                this.enableContentTypesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE ForceCheckout {
            get {
                return this.forceCheckoutField;
            }
            set {
                this.forceCheckoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceCheckoutSpecified {
            get {
                return this.forceCheckoutFieldSpecified;
            }
            set {
                this.forceCheckoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
