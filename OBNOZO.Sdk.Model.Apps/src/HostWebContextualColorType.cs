namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    public enum HostWebContextualColorType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        DarkBlue,
        
        /// <remarks/>
        LightBlue,
        
        /// <remarks/>
        Teal,
        
        /// <remarks/>
        Orange,
        
        /// <remarks/>
        Green,
        
        /// <remarks/>
        Magenta,
        
        /// <remarks/>
        Yellow,
        
        /// <remarks/>
        Purple,
    }
}
