namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XPathAttribute("/Project/ListTemplates", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms448774.aspx", Title="ListTemplates Element (Site)")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ListTemplateDefinitions {

        private ListTemplateDefinition[] listTemplateField;

        private string[] textField;

        /// <remarks/>
        [XmlElementAttribute("ListTemplate")]
        public ListTemplateDefinition[] ListTemplate {
            get {
                return this.listTemplateField;
            }
            set {
                this.listTemplateField = value;
            }
        }

        /// <remarks/>
        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
