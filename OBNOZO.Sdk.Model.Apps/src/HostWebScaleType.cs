namespace OBNOZO.Sdk.Model.Apps
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Sc" +
        "aling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/Tabs/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "bs/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualGroup/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/ContextualTabs/ContextualGroup/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "b/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualTabs/ContextualGroup/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Sc" +
        "ale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458400.aspx", Title="Scale Element")]
    public class HostWebScaleType {
        
        private string groupIdField;
        
        private string idField;
        
        private string sequenceField;
        
        private string sizeField;
        
        private string popupSizeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PopupSize {
            get {
                return this.popupSizeField;
            }
            set {
                this.popupSizeField = value;
            }
        }
    }
}
