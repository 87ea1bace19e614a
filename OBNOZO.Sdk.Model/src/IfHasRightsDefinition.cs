namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// <para xml:lang="en-US">Passes the body to the client if the user has one or more of a pass list of permissions.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms452717.aspx", Title="IfHasRights Element (View)")]
    public class IfHasRightsDefinition {

        private RightsGroupDefinition[] rightsChoicesField;

        private CamlViewElement thenField;

        private CamlViewElement elseField;

        [System.Xml.Serialization.XmlArrayItemAttribute("RightsGroup", IsNullable=false)]
        public RightsGroupDefinition[] RightsChoices {
            get {
                return this.rightsChoicesField;
            }
            set {
                this.rightsChoicesField = value;
            }
        }

        public CamlViewElement Then {
            get {
                return this.thenField;
            }
            set {
                this.thenField = value;
            }
        }

        public CamlViewElement Else {
            get {
                return this.elseField;
            }
            set {
                this.elseField = value;
            }
        }
    }
}
