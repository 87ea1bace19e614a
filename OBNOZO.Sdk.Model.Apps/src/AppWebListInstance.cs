namespace OBNOZO.Sdk.Model.Apps
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using OBNOZO.Sdk;

    /// <remarks />
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543874.aspx", Title = "List Element (Site)")]
    [XPath("/Project/Configurations/Configuration/Lists/List", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebListInstance
    {

        private AppWebDataDefinition dataField;

        private string urlField;

        private string quickLaunchUrlField;

        private int typeField;

        private bool typeFieldSpecified;

        private string titleField;

        private string featureIdField;

        private string emailAliasField;

        private string descriptionField;

        private string customSchemaField;

        private string hyperlinkBaseUrlField;

        private AppWebTRUEFALSE versioningEnabledField;

        private bool versioningEnabledFieldSpecified;

        private AppWebTRUEFALSE enableMinorVersionsField;

        private bool enableMinorVersionsFieldSpecified;

        private AppWebTRUEFALSE enableContentTypesField;

        private bool enableContentTypesFieldSpecified;

        private AppWebTRUEFALSE forceCheckoutField;

        private bool forceCheckoutFieldSpecified;

        private AppWebTRUEFALSE rootWebOnlyField;

        private bool rootWebOnlyFieldSpecified;

        /// <remarks />
        public AppWebDataDefinition Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string QuickLaunchUrl
        {
            get
            {
                return this.quickLaunchUrlField;
            }
            set
            {
                this.quickLaunchUrlField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public int Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool TypeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string FeatureId
        {
            get
            {
                return this.featureIdField;
            }
            set
            {
                this.featureIdField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string EmailAlias
        {
            get
            {
                return this.emailAliasField;
            }
            set
            {
                this.emailAliasField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string CustomSchema
        {
            get
            {
                return this.customSchemaField;
            }
            set
            {
                this.customSchemaField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string HyperlinkBaseUrl
        {
            get
            {
                return this.hyperlinkBaseUrlField;
            }
            set
            {
                this.hyperlinkBaseUrlField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE VersioningEnabled
        {
            get
            {
                return this.versioningEnabledField;
            }
            set
            {
                this.versioningEnabledField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool VersioningEnabledSpecified
        {
            get
            {
                return this.versioningEnabledFieldSpecified;
            }
            set
            {
                this.versioningEnabledFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableMinorVersions
        {
            get
            {
                return this.enableMinorVersionsField;
            }
            set
            {
                this.enableMinorVersionsField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool EnableMinorVersionsSpecified
        {
            get
            {
                return this.enableMinorVersionsFieldSpecified;
            }
            set
            {
                this.enableMinorVersionsFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableContentTypes
        {
            get
            {
                return this.enableContentTypesField;
            }
            set
            {
                this.enableContentTypesField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool EnableContentTypesSpecified
        {
            get
            {
                return this.enableContentTypesFieldSpecified;
            }
            set
            {
                this.enableContentTypesFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE ForceCheckout
        {
            get
            {
                return this.forceCheckoutField;
            }
            set
            {
                this.forceCheckoutField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool ForceCheckoutSpecified
        {
            get
            {
                return this.forceCheckoutFieldSpecified;
            }
            set
            {
                this.forceCheckoutFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE RootWebOnly
        {
            get
            {
                return this.rootWebOnlyField;
            }
            set
            {
                this.rootWebOnlyField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified
        {
            get
            {
                return this.rootWebOnlyFieldSpecified;
            }
            set
            {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
    }
}
