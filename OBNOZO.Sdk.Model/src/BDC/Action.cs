namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>An action offered on an entity instance.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public class Action : MetadataObject {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Position { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsOpenedInNewWindow { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Url { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUrl { get; set; }
    }
}
