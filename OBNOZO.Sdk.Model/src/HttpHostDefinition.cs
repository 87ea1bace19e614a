namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// <para xml:lang="en-US">Inserts an absolute URL or absolute virtual path for the current page.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms464622.aspx", Title="HttpHost Element (View)")]
    public class HttpHostDefinition {

        private TRUEFALSE uRLEncodeAsURLField;

        private bool uRLEncodeAsURLFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE URLEncodeAsURL {
            get {
                return this.uRLEncodeAsURLField;
            }
            set {
                this.uRLEncodeAsURLField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool URLEncodeAsURLSpecified {
            get {
                return this.uRLEncodeAsURLFieldSpecified;
            }
            set {
                this.uRLEncodeAsURLFieldSpecified = value;
            }
        }
    }
}
