namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public enum AppWebElementDimensionsType {
        
        /// <remarks/>
        Size16by16,
        
        /// <remarks/>
        Size32by32,
        
        /// <remarks/>
        Size48by48,
        
        /// <remarks/>
        Size64by48,
        
        /// <remarks/>
        Size72by96,
        
        /// <remarks/>
        Size96by72,
        
        /// <remarks/>
        Size96by96,
        
        /// <remarks/>
        Size128by128,
        
        /// <remarks/>
        Size190by30,
        
        /// <remarks/>
        Size190by40,
        
        /// <remarks/>
        Size190by50,
        
        /// <remarks/>
        Size190by60,
    }
}
