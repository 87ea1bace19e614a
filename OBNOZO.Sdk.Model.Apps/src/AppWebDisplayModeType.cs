namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public enum AppWebDisplayModeType {
        
        /// <remarks/>
        Large,
        
        /// <remarks/>
        Medium,
        
        /// <remarks/>
        Small,
        
        /// <remarks/>
        Menu,
        
        /// <remarks/>
        Menu16,
        
        /// <remarks/>
        Menu32,
        
        /// <remarks/>
        Text,
        
        /// <remarks/>
        Default,
    }
}
