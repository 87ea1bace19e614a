namespace OBNOZO.Sdk.Model {
    
    /// <summary>The type element of a web part's meta data: its name is the assembly-qualified class name.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/WebPart/v3")]
    public class webPartMetaDataType {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }
    }
}
