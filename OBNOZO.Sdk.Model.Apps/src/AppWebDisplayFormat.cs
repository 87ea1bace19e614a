namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public enum AppWebDisplayFormat {
        
        /// <remarks/>
        DateOnly,
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        ISO8601,
        
        /// <remarks/>
        ISO8601Basic,
        
        /// <remarks/>
        ISO8601Gregorian,
        
        /// <remarks/>
        Dropdown,
        
        /// <remarks/>
        RadioButtons,
        
        /// <remarks/>
        Hyperlink,
        
        /// <remarks/>
        Image,
        
        /// <remarks/>
        EventList,
        
        /// <remarks/>
        TimeOnly,
    }
}
