/*
 * Maps a filter element with three string attributes in the SharePoint namespace, FieldId,
 * Expression and FieldValue. XmlSerializer reads and writes each attribute straight into its
 * backing field.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), DebuggerStepThrough, GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class FieldExpressionFilterDefinition
    {
        /// <summary>
        /// All three are plain strings with no parsing or checks: absent attributes read as null,
        /// and null values are omitted when writing.
        /// </summary>
        private string fieldIdField;
        private string expressionField;
        private string fieldValueField;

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

        [XmlAttribute(AttributeName="Expression")]
        public string Expression
        {
            get
            {
                return this.expressionField;
            }
            set
            {
                this.expressionField = value;
            }
        }

        [XmlAttribute(AttributeName="FieldValue")]
        public string FieldValue
        {
            get
            {
                return this.fieldValueField;
            }
            set
            {
                this.fieldValueField = value;
            }
        }
    }
}
