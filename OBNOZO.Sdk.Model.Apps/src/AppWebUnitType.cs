namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Ribbon/Tabs/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/QAT/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Tabs/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458491.aspx", Title="Unit Element (Spinner)")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebUnitType {
        
        private AppWebUnitAbbreviationType[] unitAbbreviationField;
        
        private string nameField;
        
        private decimal minimumValueField;
        
        private bool minimumValueFieldSpecified;
        
        private decimal maximumValueField;
        
        private bool maximumValueFieldSpecified;
        
        private string decimalDigitsField;
        
        private double intervalField;
        
        private bool intervalFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UnitAbbreviation")]
        public AppWebUnitAbbreviationType[] UnitAbbreviation {
            get {
                return this.unitAbbreviationField;
            }
            set {
                this.unitAbbreviationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MinimumValue {
            get {
                return this.minimumValueField;
            }
            set {
                this.minimumValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumValueSpecified {
            get {
                return this.minimumValueFieldSpecified;
            }
            set {
                this.minimumValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MaximumValue {
            get {
                return this.maximumValueField;
            }
            set {
                this.maximumValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumValueSpecified {
            get {
                return this.maximumValueFieldSpecified;
            }
            set {
                this.maximumValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DecimalDigits {
            get {
                return this.decimalDigitsField;
            }
            set {
                this.decimalDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalSpecified {
            get {
                return this.intervalFieldSpecified;
            }
            set {
                this.intervalFieldSpecified = value;
            }
        }
    }
}
