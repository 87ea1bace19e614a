namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebSharedFieldDefinition : AppWebFieldDefinition {
        
        private AppWebTRUEFALSE overwriteField;
        
        private bool overwriteFieldSpecified;
        
        private AppWebTRUEFALSE overwriteInChildScopesField;
        
        private bool overwriteInChildScopesFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Overwrite {
            get {
                return this.overwriteField;
            }
            set {
                this.overwriteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverwriteSpecified {
            get {
                return this.overwriteFieldSpecified;
            }
            set {
                this.overwriteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE OverwriteInChildScopes {
            get {
                return this.overwriteInChildScopesField;
            }
            set {
                this.overwriteInChildScopesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverwriteInChildScopesSpecified {
            get {
                return this.overwriteInChildScopesFieldSpecified;
            }
            set {
                this.overwriteInChildScopesFieldSpecified = value;
            }
        }
    }
}
