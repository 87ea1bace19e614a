namespace OBNOZO.Sdk.Model
{

    /// <summary>
    /// Default element (Actions element) (WorkflowInfo element) (Action4)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData/Default", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Default", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute(@"http://msdn.microsoft.com/en-us/library/jj583423.aspx", Title=@"Default element (Actions element) (WorkflowInfo element) (Action4)")]
    public class ListMetaDataDefault {

        private FormDefinition[] formsField;

        public ListMetaDataDefault() {
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Form", IsNullable=false)]
        public FormDefinition[] Forms {
            get {
                return this.formsField;
            }
            set {
                this.formsField = value;
            }
        }
    }
}
