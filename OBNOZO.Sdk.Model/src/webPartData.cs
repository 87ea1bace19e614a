namespace OBNOZO.Sdk.Model {
    
    /// <summary>Data of a web part (.webpart file).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/WebPart/v3")]
    public class webPartData {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("property", IsNullable=false)]
        public webPartDataProperty[] properties { get; set; }
    }
}
