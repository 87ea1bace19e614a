namespace OBNOZO.Sdk.Model.Apps {
    using System;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Model.Extensions;
    
    
    /// <remarks/>
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms430616.aspx", Title="NavBar Element (Site)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [XPathAttribute("/Project/NavBars/NavBar", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebNavBarDefinition {
        
        private AppWebNavBarLinkDefinition[] navBarLinkField;
        
        private AppWebNavBarLinkDefinition[] navBarPageField;
        
        private string[] textField;
        
        private string suffixField;
        
        private string separatorField;
        
        private string prefixField;
        
        private string nameField;
        
        private string urlField;
        
        private string bodyField;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        /// <remarks/>
        [XmlElement("NavBarLink")]
        public AppWebNavBarLinkDefinition[] NavBarLink {
            get {
                return this.navBarLinkField;
            }
            set {
                this.navBarLinkField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("NavBarPage")]
        public AppWebNavBarLinkDefinition[] NavBarPage {
            get {
                return this.navBarPageField;
            }
            set {
                this.navBarPageField = value;
            }
        }
        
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
         public string Suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string Separator {
            get {
                return this.separatorField;
            }
            set {
                this.separatorField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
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
        
        /// <remarks/>
        [XmlAttribute()]
         public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms443060.aspx", Title="NavBarLink Element (Site)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [XPathAttribute("/Project/NavBars/NavBar/NavBarLink", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/NavBars/NavBar/NavBarPage", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms441593.aspx", Title="NavBarPage Element (Site - Module)")]
    public class AppWebNavBarLinkDefinition {
        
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
