namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458426.aspx", Title="Scaling Element")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Scaling", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebScalingType {
        
        private AppWebMaxSizeType[] maxSizeField;
        
        private object[] itemsField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("MaxSize")]
        public AppWebMaxSizeType[] MaxSize {
            get {
                return this.maxSizeField;
            }
            set {
                this.maxSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LowScaleWarning", typeof(AppWebLowScaleWarningType))]
        [System.Xml.Serialization.XmlElementAttribute("Scale", typeof(AppWebScaleType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
    }
}
