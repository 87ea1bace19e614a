namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <para xml:lang="en-US">Inserts the virtual path nickname of the current web site.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms415537.aspx", Title="HttpVDir Element (View)")]
    public class AppWebHttpVDirDefinition : AppWebEmptyElement {
        
        private AppWebTRUEFALSE currentWebField;
        
        private bool currentWebFieldSpecified;
        
        private AppWebTRUEFALSE uRLEncodeAsURLField;
        
        private bool uRLEncodeAsURLFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE CurrentWeb {
            get {
                return this.currentWebField;
            }
            set {
                this.currentWebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentWebSpecified {
            get {
                return this.currentWebFieldSpecified;
            }
            set {
                this.currentWebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncodeAsURL {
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
