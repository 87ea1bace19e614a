namespace OBNOZO.Sdk.Model.Apps 
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using Sdk;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms459050.aspx", Title=@"Method Element (View)")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebCamlBdcMethod
    {
        
        private AppWebCamlBdcFilter[] filterField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute("Filter")]
        public AppWebCamlBdcFilter[] Filter
        {
            get
            {
                return this.filterField;
            }
            set
            {
                this.filterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }
}
