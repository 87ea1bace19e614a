namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Root of a business data catalog model (.bdcm) file.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    [System.Xml.Serialization.XmlRootAttribute("Model", Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog", IsNullable=false)]
    public class Model : IndividuallySecurableMetadataObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("LobSystem", IsNullable=false)]
        public LobSystem[] LobSystems { get; set; }
    }
}
