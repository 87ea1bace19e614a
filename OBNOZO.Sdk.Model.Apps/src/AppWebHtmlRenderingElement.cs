namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <para xml:lang="en-US">Defines the basic HTML rendering properties that can be shared among several specific View elements.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebFilterLinkDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebFieldPropertyDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebListPropertyDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebLimitDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebProjectPropertyDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebMeetingPropertyDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebGetVarDefinition))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms439653.aspx", Title="PageUrl Element (View)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms470896.aspx", Title="FieldSortParams Element (View)")]
    public class AppWebHtmlRenderingElement {
        
        private AppWebTRUEFALSE autoHyperLinkField;
        
        private bool autoHyperLinkFieldSpecified;
        
        private AppWebTRUEFALSE uRLEncodeField;
        
        private bool uRLEncodeFieldSpecified;
        
        private AppWebTRUEFALSE hTMLEncodeField;
        
        private bool hTMLEncodeFieldSpecified;
        
        private AppWebTRUEFALSE autoNewLineField;
        
        private bool autoNewLineFieldSpecified;
        
        private string uRLEncodeAsURLField;
        
        private string defaultField;
        
        private AppWebTRUEFALSE stripWSField;
        
        private bool stripWSFieldSpecified;
        
        private AppWebTRUEFALSE expandXMLField;
        
        private bool expandXMLFieldSpecified;
        
        private AppWebTRUEFALSE autoHyperLinkNoEncodingField;
        
        private bool autoHyperLinkNoEncodingFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AutoHyperLink {
            get {
                return this.autoHyperLinkField;
            }
            set {
                this.autoHyperLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoHyperLinkSpecified {
            get {
                return this.autoHyperLinkFieldSpecified;
            }
            set {
                this.autoHyperLinkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncode {
            get {
                return this.uRLEncodeField;
            }
            set {
                this.uRLEncodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool URLEncodeSpecified {
            get {
                return this.uRLEncodeFieldSpecified;
            }
            set {
                this.uRLEncodeFieldSpecified = value;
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
        public AppWebTRUEFALSE AutoNewLine {
            get {
                return this.autoNewLineField;
            }
            set {
                this.autoNewLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoNewLineSpecified {
            get {
                return this.autoNewLineFieldSpecified;
            }
            set {
                this.autoNewLineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string URLEncodeAsURL {
            get {
                return this.uRLEncodeAsURLField;
            }
            set {
                this.uRLEncodeAsURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE StripWS {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ExpandXML {
            get {
                return this.expandXMLField;
            }
            set {
                this.expandXMLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandXMLSpecified {
            get {
                return this.expandXMLFieldSpecified;
            }
            set {
                this.expandXMLFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AutoHyperLinkNoEncoding {
            get {
                return this.autoHyperLinkNoEncodingField;
            }
            set {
                this.autoHyperLinkNoEncodingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoHyperLinkNoEncodingSpecified {
            get {
                return this.autoHyperLinkNoEncodingFieldSpecified;
            }
            set {
                this.autoHyperLinkNoEncodingFieldSpecified = value;
            }
        }
    }
}
