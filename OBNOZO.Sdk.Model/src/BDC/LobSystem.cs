namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>An external system with its instances and entities.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public class LobSystem : IndividuallySecurableMetadataObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Entity", IsNullable=false)]
        public Entity[] Entities { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }
    }
}
