namespace OBNOZO.Sdk.Model.Apps 
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using Sdk;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XmlInclude(typeof(AppWebDefaultDefinition))]
    [XmlInclude(typeof(AppWebToolbarDefinition))]
    [XmlInclude(typeof(AppWebCaseDefinition))]
    [XmlInclude(typeof(AppWebForEachElement))]
    [XmlInclude(typeof(AppWebScriptQuoteDefinition))]
    [XmlInclude(typeof(AppWebSetVarDefinition))]
    [XmlInclude(typeof(AppWebIfNewDefinition))]
    [XmlInclude(typeof(AppWebCamlViewRoot))]
    [XmlInclude(typeof(AppWebHtmlContentDefinition))]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms475477.aspx", Title=@"Else Element (View)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms412237.aspx", Title=@"MapToIcon Element (View)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms475673.aspx", Title=@"MapToControl Element (View)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms458494.aspx", Title=@"MapToAll Element (View)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/aa544130.aspx", Title=@"ContentTypes Element (List)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms468581.aspx", Title=@"Then Element (View)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/bb266269.aspx", Title=@"Fields Element (DeploymentManifest - SPList)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ff628251.aspx", Title=@"MapToContentType Element (View)")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebCamlViewElement
    {
        
        private object[] itemsField;
        
        private AppWebItemsChoiceType4[] itemsElementNameField;
        
        private string[] textField;
        
        [System.Xml.Serialization.XmlElementAttribute("Column", typeof(AppWebQueryColumnDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("GetFileExtension", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("IfNeg", typeof(AppWebIfNegDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ListUrl", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("Column2", typeof(AppWebQueryColumnDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ContentTypes", typeof(AppWebCamlViewElement))]
        [System.Xml.Serialization.XmlElementAttribute("Counter", typeof(AppWebCounterDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("CurrentRights", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("Field", typeof(AppWebFieldViewReferenceDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("FieldProperty", typeof(AppWebFieldPropertyDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ScriptQuote", typeof(AppWebScriptQuoteDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("FieldPrefix", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("IfSubString", typeof(AppWebIfSubStringDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ListProperty", typeof(AppWebListPropertyDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("UrlBaseName", typeof(AppWebUrlBaseNameDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Length", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("UrlDirName", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("FieldSwitch", typeof(AppWebSwitchDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("FilterLink", typeof(AppWebFilterLinkDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ForEach", typeof(AppWebForEachElement))]
        [System.Xml.Serialization.XmlElementAttribute("Fields", typeof(AppWebCamlViewElement))]
        [System.Xml.Serialization.XmlElementAttribute("GetVar", typeof(AppWebGetVarDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("HTML", typeof(AppWebHtmlContentDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("IfEqual", typeof(AppWebIfEqualDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Identity", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("ID", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("IfHasRights", typeof(AppWebIfHasRightsDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("HttpVDir", typeof(AppWebHttpVDirDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("HttpPath", typeof(AppWebHttpPathDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("SelectionOptions", typeof(AppWebSelectOptionsDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WebQueryInfo", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("Limit", typeof(AppWebLimitDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("List", typeof(AppWebEmptyElement))]
        [System.Xml.Serialization.XmlElementAttribute("IfNew", typeof(AppWebIfNewDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("MapToControl", typeof(AppWebCamlViewElement))]
        [System.Xml.Serialization.XmlElementAttribute("ListUrlDir", typeof(AppWebHttpPathDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("URL", typeof(AppWebURLDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ThreadStamp", typeof(AppWebThreadStampDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Switch", typeof(AppWebSwitchDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("SetVar", typeof(AppWebSetVarDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ServerProperty", typeof(AppWebServerPropertyDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("FieldSortParams", typeof(AppWebHtmlRenderingElement))]
        [System.Xml.Serialization.XmlElementAttribute("HttpHost", typeof(AppWebHttpHostDefinition))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlElementAttribute("ProjectProperty", typeof(AppWebProjectPropertyDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Property", typeof(AppWebFieldPropertyDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("PageUrl", typeof(AppWebHtmlRenderingElement))]
        [System.Xml.Serialization.XmlElementAttribute("MeetingProperty", typeof(AppWebMeetingPropertyDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("UserID", typeof(AppWebUserIDDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("MapToIcon", typeof(AppWebCamlViewElement))]
        [System.Xml.Serialization.XmlElementAttribute("MapToContentType", typeof(AppWebCamlViewElement))]
        [System.Xml.Serialization.XmlElementAttribute("MapToAll", typeof(AppWebCamlViewElement))]
        [System.Xml.Serialization.XmlElementAttribute("LookupColumn", typeof(AppWebLookupColumnDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("PrincipalCount", typeof(AppWebEmptyElement))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        public AppWebItemsChoiceType4[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
