namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms412517.aspx", Title="UserID Element (View)")]
    public class AppWebUserIDDefinition : AppWebEmptyElement {
        
        private AppWebTRUEFALSE allowAnonymousField;
        
        private bool allowAnonymousFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AllowAnonymous {
            get {
                return this.allowAnonymousField;
            }
            set {
                this.allowAnonymousField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowAnonymousSpecified {
            get {
                return this.allowAnonymousFieldSpecified;
            }
            set {
                this.allowAnonymousFieldSpecified = value;
            }
        }
    }
}
