namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <para xml:lang="en-US">Inserts the absolute URL of the current page with the GUID of the current web site inserted.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms457129.aspx", Title="HttpPath Element (View)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms474877.aspx", Title="ListUrlDir Element (View)")]
    public class AppWebHttpPathDefinition : AppWebEmptyElement {
        
        private AppWebTRUEFALSE serverRelField;
        
        private bool serverRelFieldSpecified;
        
        private AppWebTRUEFALSE uRLEncodeAsURLField;
        
        private bool uRLEncodeAsURLFieldSpecified;
        
        private AppWebTRUEFALSE hTMLEncodeField;
        
        private bool hTMLEncodeFieldSpecified;
        
        private AppWebTRUEFALSE forInstanceField;
        
        private bool forInstanceFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ServerRel {
            get {
                return this.serverRelField;
            }
            set {
                this.serverRelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerRelSpecified {
            get {
                return this.serverRelFieldSpecified;
            }
            set {
                this.serverRelFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE HTMLEncode {
            get {
                return this.hTMLEncodeField;
            }
            set {
                this.hTMLEncodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HTMLEncodeSpecified {
            get {
                return this.hTMLEncodeFieldSpecified;
            }
            set {
                this.hTMLEncodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ForInstance {
            get {
                return this.forInstanceField;
            }
            set {
                this.forInstanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForInstanceSpecified {
            get {
                return this.forInstanceFieldSpecified;
            }
            set {
                this.forInstanceFieldSpecified = value;
            }
        }
    }
}
