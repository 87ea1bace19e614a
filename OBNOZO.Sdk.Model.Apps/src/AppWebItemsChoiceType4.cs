namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb", IncludeInSchema=false)]
    public enum AppWebItemsChoiceType4 {
        
        /// <remarks/>
        Column,
        
        /// <remarks/>
        GetFileExtension,
        
        /// <remarks/>
        IfNeg,
        
        /// <remarks/>
        ListUrl,
        
        /// <remarks/>
        Column2,
        
        /// <remarks/>
        ContentTypes,
        
        /// <remarks/>
        Counter,
        
        /// <remarks/>
        CurrentRights,
        
        /// <remarks/>
        Field,
        
        /// <remarks/>
        FieldProperty,
        
        /// <remarks/>
        ScriptQuote,
        
        /// <remarks/>
        FieldPrefix,
        
        /// <remarks/>
        IfSubString,
        
        /// <remarks/>
        ListProperty,
        
        /// <remarks/>
        UrlBaseName,
        
        /// <remarks/>
        Length,
        
        /// <remarks/>
        UrlDirName,
        
        /// <remarks/>
        FieldSwitch,
        
        /// <remarks/>
        FilterLink,
        
        /// <remarks/>
        ForEach,
        
        /// <remarks/>
        Fields,
        
        /// <remarks/>
        GetVar,
        
        /// <remarks/>
        HTML,
        
        /// <remarks/>
        IfEqual,
        
        /// <remarks/>
        Identity,
        
        /// <remarks/>
        ID,
        
        /// <remarks/>
        IfHasRights,
        
        /// <remarks/>
        HttpVDir,
        
        /// <remarks/>
        HttpPath,
        
        /// <remarks/>
        SelectionOptions,
        
        /// <remarks/>
        WebQueryInfo,
        
        /// <remarks/>
        Limit,
        
        /// <remarks/>
        List,
        
        /// <remarks/>
        IfNew,
        
        /// <remarks/>
        MapToControl,
        
        /// <remarks/>
        ListUrlDir,
        
        /// <remarks/>
        URL,
        
        /// <remarks/>
        ThreadStamp,
        
        /// <remarks/>
        Switch,
        
        /// <remarks/>
        SetVar,
        
        /// <remarks/>
        ServerProperty,
        
        /// <remarks/>
        FieldSortParams,
        
        /// <remarks/>
        HttpHost,
        
        /// <remarks/>
        ProjectProperty,
        
        /// <remarks/>
        Property,
        
        /// <remarks/>
        PageUrl,
        
        /// <remarks/>
        MeetingProperty,
        
        /// <remarks/>
        UserID,
        
        /// <remarks/>
        MapToIcon,
        
        /// <remarks/>
        MapToContentType,
        
        /// <remarks/>
        MapToAll,
        
        /// <remarks/>
        LookupColumn,
        
        /// <remarks/>
        PrincipalCount,
    }
}
