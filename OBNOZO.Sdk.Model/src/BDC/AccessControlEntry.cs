namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Rights one principal has on a model object.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public class AccessControlEntry {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Principal { get; set; }
    }
}
