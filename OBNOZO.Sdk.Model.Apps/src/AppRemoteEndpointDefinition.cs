namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583350.aspx", Title="RemoteEndpoint element (RemoteEndpointsDefinition complexType) (SharePoint App" +
        " Manifest)")]
    [XPath("/App/RemoteEndpoints/RemoteEndpoint", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppRemoteEndpointDefinition {
        
        /// <remarks/>
        private string urlField;
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="anyURI")]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
