namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;
    using System;

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266246.aspx", Title="RowLimit Element (DeploymentManifest - SPWebPart)")]
    [global::OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Views/View/RowLimit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/List/MetaData/Views/View/RowLimit", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Serializable()]
    public class RowLimitDefinition {

        private TRUEFALSE pagedField;

        private bool pagedFieldSpecified;

        private int valueField;

        /// <summary>
        /// Paged uses the Specified pattern: absent on read means PagedSpecified is false and Paged
        /// holds the enum default, and Paged is written only when PagedSpecified is true.
        /// </summary>
        [XmlAttribute()]
        public TRUEFALSE Paged {
            get {
                return this.pagedField;
            }
            set {
                this.pagedField = value;
            }
        }

        [XmlIgnore()]
        public bool PagedSpecified {
            get {
                return this.pagedFieldSpecified;
            }
            set {
                this.pagedFieldSpecified = value;
            }
        }

        /// <summary>
        /// The element's text is parsed as an int: &lt;RowLimit&gt;30&lt;/RowLimit&gt; gives Value
        /// 30 with PagedSpecified false. Text that is not a whole number within int range makes
        /// deserialization fail, and on write Value becomes the element's text.
        /// </summary>
        [XmlText()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
