namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb", IncludeInSchema=false)]
    public enum AppWebItemsChoiceType1 {
        
        /// <remarks/>
        DocumentTemplate,
        
        /// <remarks/>
        FieldRef,
        
        /// <remarks/>
        RemoveFieldRef,
    }
}
