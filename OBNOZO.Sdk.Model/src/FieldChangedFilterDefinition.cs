/*
 * Maps a filter element that carries only a FieldId attribute, kept as a plain string. A missing
 * attribute leaves FieldId null, and null is not written back.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, Serializable, DesignerCategory("code"), XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class FieldChangedFilterDefinition
    {
        private string fieldIdField;

        [XmlAttribute(AttributeName="FieldId")]
        public string FieldId
        {
            get
            {
                return this.fieldIdField;
            }
            set
            {
                this.fieldIdField = value;
            }
        }
    }
}
