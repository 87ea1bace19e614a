namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using Sdk;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath(@"/List/MetaData/ContentTypes/ContentType/Folder", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/aa543381.aspx", Title=@"Folder Element (ContentType)")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPath(@"/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/Folder", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/bb266275.aspx", Title=@"Folder Element (DeploymentManifest)")]
    [XPath(@"/Elements/ContentType/Folder", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class CTFolderDefinition
    {

        private string[] textField;

        private string targetNameField;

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TargetName
        {
            get
            {
                return this.targetNameField;
            }
            set
            {
                this.targetNameField = value;
            }
        }
    }
}
