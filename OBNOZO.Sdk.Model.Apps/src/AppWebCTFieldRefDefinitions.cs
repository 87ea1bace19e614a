namespace OBNOZO.Sdk.Model.Apps 
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using Sdk;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [XPath(@"/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/FieldRefs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/aa544504.aspx", Title=@"FieldRefs Element (ContentType)")]
    [XPath(@"/List/MetaData/ContentTypes/ContentType/FieldRefs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms367119.aspx", Title=@"FieldRefs Element (List)")]
    [XPath(@"/Elements/ContentType/FieldRefs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebCTFieldRefDefinitions
    {
        
        private object[] itemsField;
        
        private AppWebItemsChoiceType1[] itemsElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentTemplate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("FieldRef", typeof(AppWebCTFieldRefDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveFieldRef", typeof(AppWebCTFieldRefDefinition))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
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
        public AppWebItemsChoiceType1[] ItemsElementName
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
    }
}
