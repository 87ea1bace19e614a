/*
 * Maps an element with a single Id attribute in the SharePoint namespace. Id stays null when the
 * attribute is absent, and a null Id is left out when writing.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0"), DebuggerStepThrough, XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), DesignerCategory("code")]
    public class ContentTypeLink
    {
        private string idField;

        [XmlAttribute(AttributeName="Id")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
