namespace OBNOZO.Sdk.Model
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms462425.aspx", Title="IsNull Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms465807.aspx", Title="IsNotNull Element (Query)")]
    public class LogicalNullDefinition {
        private FieldRefDefinition fieldRefField;

        public LogicalNullDefinition() {
        }

        public FieldRefDefinition FieldRef {
            get {
                return this.fieldRefField;
            }
            set {
                this.fieldRefField = value;
            }
        }
    }
}
