namespace OBNOZO.Sdk.Model {
    
    /// <summary>Toggle button control of a ribbon definition.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ToggleButtonType {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alt { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Command { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CommandTypeType CommandType { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommandTypeSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandValueId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LabelCss { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LabelText { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuItemId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Sequence { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateAlias { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QueryCommand { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image16by16 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image16by16Class { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image16by16Left { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image16by16Top { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32Class { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32Left { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32Top { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipTitle { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDescription { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpKeyWord { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Class { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Left { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Top { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipShortcutKey { get; set; }
    }
}
