namespace OBNOZO.Sdk.Model
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms465598.aspx", Title="Switch Element (View)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms412771.aspx", Title="FieldSwitch Element (View)")]
    public class SwitchDefinition {

        private object[] itemsField;

        private TrueFalseMixed stripWSField;

        private bool stripWSFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Expr", typeof(ExprDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Case", typeof(CaseDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Default", typeof(DefaultDefinition))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TrueFalseMixed StripWS {
            get {
                return this.stripWSField;
            }
            set {
                this.stripWSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StripWSSpecified {
            get {
                return this.stripWSFieldSpecified;
            }
            set {
                this.stripWSFieldSpecified = value;
            }
        }
    }
}
