namespace OBNOZO.Sdk.Model {
    
    /// <summary>A web part in the version 2 format (.dwp file).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/WebPart/v2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.microsoft.com/WebPart/v2", IsNullable=false)]
    public class WebPart {
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public string Title { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string FrameType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string IsIncluded { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ZoneID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PartOrder { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string FrameState { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Height { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Width { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AllowRemove { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AllowZoneChange { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AllowMinimize { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AllowConnect { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AllowEdit { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AllowHide { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string IsVisible { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string DetailLink { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string HelpLink { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string HelpMode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Dir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PartImageSmall { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string MissingAssembly { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string PartImageLarge { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string IsIncludedFilter { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ExportControlledProperties { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ConnectionID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Assembly { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string TypeName { get; set; }
    }
}
