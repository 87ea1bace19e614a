namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit/UnitAb" +
        "breviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit" +
        "/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Ribbon/Tabs/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/QAT/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Tabs/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458475.aspx", Title="UnitAbbreviation Element")]
    public class AppWebUnitAbbreviationType {
        
        private string sequenceField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
