namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPath("/Project/Configurations/Configuration/ExecuteUrl", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms435568.aspx", Title = "ExecuteUrl Element (Site)")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    public partial class AppWebExecuteUrlDefinition
    {

        private string urlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
    }

}
