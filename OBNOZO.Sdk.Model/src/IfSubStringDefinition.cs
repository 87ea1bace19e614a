namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// <para xml:lang="en-US">Inserts one of two elements depending on whether one query or value appears in a second query.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms473918.aspx", Title="IfSubString Element (View)")]
    public class IfSubStringDefinition {

        private CamlQueryRoot expr1Field;

        private CamlQueryRoot expr2Field;

        private CamlViewRoot thenField;

        private CamlViewRoot elseField;

        public CamlQueryRoot Expr1 {
            get {
                return this.expr1Field;
            }
            set {
                this.expr1Field = value;
            }
        }

        public CamlQueryRoot Expr2 {
            get {
                return this.expr2Field;
            }
            set {
                this.expr2Field = value;
            }
        }

        public CamlViewRoot Then {
            get {
                return this.thenField;
            }
            set {
                this.thenField = value;
            }
        }

        public CamlViewRoot Else {
            get {
                return this.elseField;
            }
            set {
                this.elseField = value;
            }
        }
    }
}
