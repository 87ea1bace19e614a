namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997105.aspx", Title="Properties element (FeatureDefinition complexType) (AppHostWebFeatures)")]
    [XPath("/App/Properties", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPropertiesDefinition {
        
        /// <remarks/>
        private AppUrlElementDefinition installedEventEndpointField;
        
        /// <remarks/>
        private AppUrlElementDefinition startPageField;
        
        /// <remarks/>
        private string supportedLanguagesField;
        
        /// <remarks/>
        private AppSupportedLocaleDefinition[] supportedLocalesField;
        
        /// <remarks/>
        private string titleField;
        
        /// <remarks/>
        private AppUrlElementDefinition uninstallingEventEndpointField;
        
        /// <remarks/>
        private AppUrlElementDefinition upgradedEventEndpointField;
        
        /// <remarks/>
        private AppWebTemplateDefinition webTemplateField;
        
        /// <remarks/>
        private AppUrlElementDefinition settingsPageField;
        
        /// <remarks/>
        public AppUrlElementDefinition InstalledEventEndpoint {
            get {
                return this.installedEventEndpointField;
            }
            set {
                this.installedEventEndpointField = value;
            }
        }
        
        /// <remarks/>
        public AppUrlElementDefinition StartPage {
            get {
                return this.startPageField;
            }
            set {
                this.startPageField = value;
            }
        }
        
        /// <remarks/>
        public string SupportedLanguages {
            get {
                return this.supportedLanguagesField;
            }
            set {
                this.supportedLanguagesField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("SupportedLocale", IsNullable=false)]
        public AppSupportedLocaleDefinition[] SupportedLocales {
            get {
                return this.supportedLocalesField;
            }
            set {
                this.supportedLocalesField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public AppUrlElementDefinition UninstallingEventEndpoint {
            get {
                return this.uninstallingEventEndpointField;
            }
            set {
                this.uninstallingEventEndpointField = value;
            }
        }
        
        /// <remarks/>
        public AppUrlElementDefinition UpgradedEventEndpoint {
            get {
                return this.upgradedEventEndpointField;
            }
            set {
                this.upgradedEventEndpointField = value;
            }
        }
        
        /// <remarks/>
        public AppWebTemplateDefinition WebTemplate {
            get {
                return this.webTemplateField;
            }
            set {
                this.webTemplateField = value;
            }
        }
        
        /// <remarks/>
        public AppUrlElementDefinition SettingsPage {
            get {
                return this.settingsPageField;
            }
            set {
                this.settingsPageField = value;
            }
        }
    }
}
