namespace OBNOZO.Sdk.Model
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupByDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MembershipDefinition))]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms436080.aspx", Title="DateRangesOverlap Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms452901.aspx", Title="Neq Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms479398.aspx", Title="Lt Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms462425.aspx", Title="IsNull Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms431787.aspx", Title="Leq Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms196501.aspx", Title="Contains Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms416296.aspx", Title="Geq Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms458990.aspx", Title="Gt Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms479601.aspx", Title="Eq Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms465807.aspx", Title="IsNotNull Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms476051.aspx", Title="BeginsWith Element (Query)")]
    public class LogicalTestDefinition {
        private object[] itemsField;

        public LogicalTestDefinition() {
        }

        [System.Xml.Serialization.XmlElementAttribute("FieldRef", typeof(FieldRefDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(ValueDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("XML", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
