namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583349.aspx", Title="AppPrerequisites element (AppDefinition complexType) (SharePoint App Manifest" +
        ")")]
    [XPath("/App/AppPrerequisites", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPrerequisite {
        
        /// <remarks/>
        private AppPrerequisiteTypeDefinition typeField;
        
        /// <remarks/>
        private string idField;
        
        /// <remarks/>
        private string minimumVersionField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public AppPrerequisiteTypeDefinition Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string MinimumVersion {
            get {
                return this.minimumVersionField;
            }
            set {
                this.minimumVersionField = value;
            }
        }
    }
}
