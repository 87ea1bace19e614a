namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public enum AppWebJoinType {
        
        /// <remarks/>
        INNER,
        
        /// <remarks/>
        LEFT,
        
        /// <remarks/>
        RIGHT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LEFT OUTER")]
        LEFTOUTER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RIGHT OUTER")]
        RIGHTOUTER,
    }
}
