namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266224.aspx", Title = "Field Element (DeploymentManifest - FieldDataCollection)")]
    public class FieldViewReferenceDefinition {
        private TRUEFALSE autoHyperLinkField;

        private bool autoHyperLinkFieldSpecified;

        private TRUEFALSE autoHyperLinkNoEncodingField;

        private bool autoHyperLinkNoEncodingFieldSpecified;

        private TRUEFALSE autoNewLineField;

        private bool autoNewLineFieldSpecified;

        private string nameField;

        private TRUEFALSE stripWSField;

        private bool stripWSFieldSpecified;

        private TRUEFALSE uRLEncodeField;

        private bool uRLEncodeFieldSpecified;

        private TRUEFALSE uRLEncodeAsURLField;

        private bool uRLEncodeAsURLFieldSpecified;

        private TRUEFALSE hTMLEncodeField;

        private bool hTMLEncodeFieldSpecified;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE AutoHyperLink {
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
        public TRUEFALSE AutoHyperLinkNoEncoding {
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE AutoNewLine {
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE StripWS {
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
        public TRUEFALSE URLEncode {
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE HTMLEncode {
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
    }
}
