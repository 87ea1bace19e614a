namespace OBNOZO.Sdk.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms476942.aspx", Title="Configuration Element (Site)")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.DependencyInformationAttribute(CanContainElements=true)]
    [System.ComponentModel.CategoryAttribute("WebTemplateConfigurations")]
    [System.ComponentModel.DescriptionAttribute("WebTemplateConfigurations")]
    public class ConfigurationDefinition : ChildItem<SiteDefinition>, IDependencyInformationProvider, IElementSummaryProvider
    {

        private ExecuteUrlDefinition executeUrlField;

        private ListInstance[] listsField;

        private ModuleDefinition[] modulesField;

        private FeatureTemplateReference[] webFeaturesField;

        private FeatureTemplateReference[] siteFeaturesField;

        private string descriptionField;

        private TRUEFALSE hiddenField;

        private bool hiddenFieldSpecified;

        private int idField;

        private bool idFieldSpecified;

        private string imageUrlField;

        private string nameField;

        private string titleField;

        private string typeField;

        private string masterUrlField;

        private string customMasterUrlField;

        private string manifestFileField;
        private string manifestLocationField;
        public ConfigurationDefinition()
        {
        }

        /// <remarks/>
        public ExecuteUrlDefinition ExecuteUrl
        {
            get
            {
                return this.executeUrlField;
            }
            set
            {
                this.executeUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("List", IsNullable=false)]
        public ListInstance[] Lists
        {
            get
            {
                return this.listsField;
            }
            set
            {
                this.listsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Module", IsNullable=false)]
        public ModuleDefinition[] Modules
        {
            get
            {
                return this.modulesField;
            }
            set
            {
                this.modulesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable=false)]
        public FeatureTemplateReference[] WebFeatures
        {
            get
            {
                return this.webFeaturesField;
            }
            set
            {
                this.webFeaturesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable=false)]
        public FeatureTemplateReference[] SiteFeatures
        {
            get
            {
                return this.siteFeaturesField;
            }
            set
            {
                this.siteFeaturesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HiddenSpecified
        {
            get
            {
                return this.hiddenFieldSpecified;
            }
            set
            {
                this.hiddenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUrl
        {
            get
            {
                return this.imageUrlField;
            }
            set
            {
                this.imageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MasterUrl
        {
            get
            {
                return this.masterUrlField;
            }
            set
            {
                this.masterUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomMasterUrl
        {
            get
            {
                return this.customMasterUrlField;
            }
            set
            {
                this.customMasterUrlField = value;
            }
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.ManifestFile = this.Parent.ManifestFile;
            this.ManifestLocation = this.Parent.ManifestLocation;
            this.Modules.Each(module => module.BuildUp(this, serviceProvider));
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get { return new Dictionary<string, string> { {"Title",Title},{"Description",Description} }; }
        }

        [XmlIgnore]
        public string ManifestFile
        {
            get { return manifestFileField; }
            private set { manifestFileField = value; }
        }

        [XmlIgnore]
        public string ManifestLocation
        {
            get { return manifestLocationField; }
            private set { manifestLocationField = value; }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var summary = this.Parent.GetSummary(withLineInfo);
            var lineInfo = withLineInfo
                ? Location.Find(
                    summary.TempFileName,
                    string.Format("/Project/Configurations/Configuration[@ID={0}]", this.ID), affectedProperty, null)
                : new NulloXmlElementInfo();

            summary.LineNumber = lineInfo.LineNumber;
            summary.LinePosition = lineInfo.LinePosition;

            return summary;
        }

        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.ID.ToString());
            }
        }

        public bool IsSameId(string id)
        {
            if (id.Contains("-"))
            {
                if (id == this.Name + "-" + this.ID)
                {
                    return true;
                }
            }
            if (id == this.ID.ToString())
            {
                return true;
            }
            return false;
        }
        public string ReadableElementName
        {
            get { return this.Name + "-" + this.ID; }
        }
    }
}
