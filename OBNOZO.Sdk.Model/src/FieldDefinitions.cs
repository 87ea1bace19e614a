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
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266269.aspx", Title = "Fields Element (DeploymentManifest - SPList)")]
    [XPathAttribute("/List/MetaData/Fields", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class FieldDefinitions {
        private FieldDefinition[] fieldField;

        private int revisionField;

        private bool revisionFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public FieldDefinition[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionSpecified {
            get {
                return this.revisionFieldSpecified;
            }
            set {
                this.revisionFieldSpecified = value;
            }
        }
    }
}
