namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Operation mode of a business data entity (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public enum OperationModeType {
        Default,
        Online,
        Offline,
        Cached,
    }
}
