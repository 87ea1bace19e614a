namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    public enum HostWebCustomActionLocations {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CommandUI.Ribbon")]
        CommandUIRibbon,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CommandUI.Ribbon.ListView")]
        CommandUIRibbonListView,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CommandUI.Ribbon.EditForm")]
        CommandUIRibbonEditForm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CommandUI.Ribbon.NewForm")]
        CommandUIRibbonNewForm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CommandUI.Ribbon.DisplayForm")]
        CommandUIRibbonDisplayForm,
        
        /// <remarks/>
        EditControlBlock,
        
        /// <remarks/>
        ScriptLink,
    }
}
