namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Model.Extensions;

    /// <remarks/>
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms443060.aspx", Title="NavBarLink Element (Site)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [XPathAttribute("/Project/NavBars/NavBar/NavBarLink", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/NavBars/NavBar/NavBarPage", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms441593.aspx", Title="NavBarPage Element (Site - Module)")]
    public class NavBarLinkDefinition {

        private string[] textField;

        private string nameField;

        private string urlField;

        /// <remarks/>
        [XmlText()]
         public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
         public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
         public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
