namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997163.aspx", Title="CommandUIDefinition element (CommandUIDefinitionsType complexType) (AppHostWebFeatures)")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebCommandUIDefinitionType
    {
        
        private object itemField;
        
        private string[] textField;
        
        private string locationField;
        
        public AppWebCommandUIDefinitionType()
        {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Button", typeof(AppWebButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("CheckBox", typeof(AppWebCheckBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("ColorPicker", typeof(AppWebColorPickerType))]
        [System.Xml.Serialization.XmlElementAttribute("ComboBox", typeof(AppWebComboBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("Controls", typeof(AppWebControlsType))]
        [System.Xml.Serialization.XmlElementAttribute("ContextualGroup", typeof(AppWebContextualGroupType))]
        [System.Xml.Serialization.XmlElementAttribute("ContextualTabs", typeof(AppWebContextualTabsType))]
        [System.Xml.Serialization.XmlElementAttribute("DropDown", typeof(AppWebDropDownType))]
        [System.Xml.Serialization.XmlElementAttribute("FlyoutAnchor", typeof(AppWebFlyoutAnchorType))]
        [System.Xml.Serialization.XmlElementAttribute("Gallery", typeof(AppWebGalleryType))]
        [System.Xml.Serialization.XmlElementAttribute("GalleryButton", typeof(AppWebGalleryButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("Group", typeof(AppWebGroupType))]
        [System.Xml.Serialization.XmlElementAttribute("GroupTemplate", typeof(AppWebGroupTemplateType))]
        [System.Xml.Serialization.XmlElementAttribute("Groups", typeof(AppWebGroupsType))]
        [System.Xml.Serialization.XmlElementAttribute("InsertTable", typeof(AppWebInsertTableType))]
        [System.Xml.Serialization.XmlElementAttribute("Label", typeof(AppWebLabelType))]
        [System.Xml.Serialization.XmlElementAttribute("MaxSize", typeof(AppWebMaxSizeType))]
        [System.Xml.Serialization.XmlElementAttribute("Menu", typeof(AppWebMenuType))]
        [System.Xml.Serialization.XmlElementAttribute("MenuSection", typeof(AppWebMenuSectionType))]
        [System.Xml.Serialization.XmlElementAttribute("MRUSplitButton", typeof(AppWebMRUSplitButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("QAT", typeof(AppWebQATType))]
        [System.Xml.Serialization.XmlElementAttribute("Ribbon", typeof(AppWebRibbonType))]
        [System.Xml.Serialization.XmlElementAttribute("Scale", typeof(AppWebScaleType))]
        [System.Xml.Serialization.XmlElementAttribute("Scaling", typeof(AppWebScalingType))]
        [System.Xml.Serialization.XmlElementAttribute("Spinner", typeof(AppWebSpinnerType))]
        [System.Xml.Serialization.XmlElementAttribute("SplitButton", typeof(AppWebSplitButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("Tab", typeof(AppWebTabType))]
        [System.Xml.Serialization.XmlElementAttribute("TextBox", typeof(AppWebTextBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("Tabs", typeof(AppWebTabsType))]
        [System.Xml.Serialization.XmlElementAttribute("ToggleButton", typeof(AppWebToggleButtonType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
    }
}
