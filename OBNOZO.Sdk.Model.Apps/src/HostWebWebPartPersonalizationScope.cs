namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    public enum HostWebWebPartPersonalizationScope {
        
        /// <remarks/>
        Shared,
        
        /// <remarks/>
        User,
        
        /// <remarks/>
        shared,
        
        /// <remarks/>
        user,
    }
}
