#pragma warning disable 1591

namespace OBNOZO.Sdk.Model {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Module/File/WebPartConnection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Modules/Module/File/WebPartConnection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Modules/Module/File/WebPartConnection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff625795.aspx", Title="WebPartConnection Element (Site)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff512739.aspx", Title="WebPartConnection Element (Module)")]
    public class WebPartConnectionDefinition {
        
        private WebPartTransformerDefinition webPartTransformerField;
        
        private string idField;
        
        private string consumerIDField;
        
        private string providerIDField;
        
        private string consumerConnectionPointIDField;
        
        private string providerConnectionPointIDField;
        
        private string targetPageUrlField;
        
        private string crossPageConnectionIDField;
        
        private string crossPageSchemaField;
        
        /// <remarks/>
        public WebPartTransformerDefinition WebPartTransformer {
            get {
                return this.webPartTransformerField;
            }
            set {
                this.webPartTransformerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConsumerID {
            get {
                return this.consumerIDField;
            }
            set {
                this.consumerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderID {
            get {
                return this.providerIDField;
            }
            set {
                this.providerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConsumerConnectionPointID {
            get {
                return this.consumerConnectionPointIDField;
            }
            set {
                this.consumerConnectionPointIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderConnectionPointID {
            get {
                return this.providerConnectionPointIDField;
            }
            set {
                this.providerConnectionPointIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TargetPageUrl {
            get {
                return this.targetPageUrlField;
            }
            set {
                this.targetPageUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CrossPageConnectionID {
            get {
                return this.crossPageConnectionIDField;
            }
            set {
                this.crossPageConnectionIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CrossPageSchema {
            get {
                return this.crossPageSchemaField;
            }
            set {
                this.crossPageSchemaField = value;
            }
        }
    }
}
#pragma warning restore 1591
