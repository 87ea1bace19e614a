namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.XPath("/Feature/UpgradeActions", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997115.aspx", Title="UpgradeActions element (FeatureDefinition complexType) (AppHostWebFeatures)")]
    public class AppWebUpgradeActionsDefinition {
        
        private object[] itemsField;
        
        private string receiverAssemblyField;
        
        private string receiverClassField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ApplyElementManifests", typeof(AppWebElementManifestReferences))]
        [System.Xml.Serialization.XmlElementAttribute("MapFile", typeof(AppWebMapFileDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("VersionRange", typeof(AppWebVersionRangeDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("AddContentTypeField", typeof(AppWebAddContentTypeFieldDefinition))]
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
        public string ReceiverAssembly {
            get {
                return this.receiverAssemblyField;
            }
            set {
                this.receiverAssemblyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReceiverClass {
            get {
                return this.receiverClassField;
            }
            set {
                this.receiverClassField = value;
            }
        }
    }
}
