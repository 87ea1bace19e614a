namespace OBNOZO.Sdk.Model {
    
    /// <summary>Modification a workflow action offers (a form for a workflow modification).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class actionTypeModification {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NameFormat { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FormURN { get; set; }
    }
}
