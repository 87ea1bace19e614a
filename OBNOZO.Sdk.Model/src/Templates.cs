namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Utilities;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.microsoft.com/sharepoint/", IsNullable=false)]
    public class Templates {
        
        private TemplatesTemplate[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Template")]
        public TemplatesTemplate[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
