namespace OBNOZO.Sdk.Model
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// The ApplicationResourceFiles element of a solution manifest: application resource files
    /// and global resource files in document order.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Solution/ApplicationResourceFiles", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ApplicationResourceFileDefinitions
    {
        [XmlElement("ApplicationResourceFile", typeof(ApplicationResourceFileDefinition))]
        [XmlElement("App_GlobalResourceFile", typeof(App_GlobalResourceFileDefinition))]
        public object[] Items { get; set; }
    }
}
