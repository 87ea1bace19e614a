namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// GroupBy Element (Query)
    ///http://msdn.microsoft.com/en-us/library/ms415157.aspx
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms415157.aspx", Title="GroupBy Element (Query)")]
    public class GroupByDefinition : LogicalTestDefinition {

        private TRUEFALSE collapseField;

        private bool collapseFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Collapse {
            get {
                return this.collapseField;
            }
            set {
                this.collapseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollapseSpecified {
            get {
                return this.collapseFieldSpecified;
            }
            set {
                this.collapseFieldSpecified = value;
            }
        }
    }
}
