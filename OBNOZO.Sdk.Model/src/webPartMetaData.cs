namespace OBNOZO.Sdk.Model {
    
    /// <summary>Meta data of a web part (.webpart file).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/WebPart/v3")]
    public class webPartMetaData {
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public webPartMetaDataType type { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string importErrorMessage { get; set; }
    }
}
