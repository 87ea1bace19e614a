namespace OBNOZO.Sdk.Model.Apps
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;

#pragma warning disable 1591
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583311.aspx", Title = "DebugInfo element (AutoDeployedWebApplication element) (AppPrincipalDefinition complexType) (SharePoint App Manifest)")]
    [XPathAttribute("/App/AppPrincipal/AutoDeployedWebApplication/DebugInfo", Namespace = "http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppAutoDeployedWebApplicationDebugInfoDefinition
    {
        private string appUrlField;

        private byte[] clientSecretField;

        private string redirectUriField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AppUrl
        {
            get
            {
                return this.appUrlField;
            }
            set
            {
                this.appUrlField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "base64Binary")]
        public byte[] ClientSecret
        {
            get
            {
                return this.clientSecretField;
            }
            set
            {
                this.clientSecretField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "anyURI")]
        public string RedirectUri
        {
            get
            {
                return this.redirectUriField;
            }
            set
            {
                this.redirectUriField = value;
            }
        }
    }
#pragma warning restore 1591
}
