namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb", IncludeInSchema=false)]
    public enum AppWebItemsChoiceType3 {
        
        /// <remarks/>
        And,
        
        /// <remarks/>
        BeginsWith,
        
        /// <remarks/>
        Contains,
        
        /// <remarks/>
        DateRangesOverlap,
        
        /// <remarks/>
        Eq,
        
        /// <remarks/>
        Geq,
        
        /// <remarks/>
        Gt,
        
        /// <remarks/>
        In,
        
        /// <remarks/>
        IsNotNull,
        
        /// <remarks/>
        IsNull,
        
        /// <remarks/>
        Leq,
        
        /// <remarks/>
        Lt,
        
        /// <remarks/>
        Membership,
        
        /// <remarks/>
        Neq,
        
        /// <remarks/>
        Or,
    }
}
