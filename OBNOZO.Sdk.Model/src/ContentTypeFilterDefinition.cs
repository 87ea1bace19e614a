/*
 * Maps a filter element with a single ContentTypeId attribute, kept as an unparsed string.
 * XmlSerializer leaves it null when the attribute is missing and omits it when writing a null
 * value.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), Serializable, GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class ContentTypeFilterDefinition
    {
        private string contentTypeIdField;

        [XmlAttribute(AttributeName="ContentTypeId")]
        public string ContentTypeId
        {
            get
            {
                return this.contentTypeIdField;
            }
            set
            {
                this.contentTypeIdField = value;
            }
        }
    }
}
