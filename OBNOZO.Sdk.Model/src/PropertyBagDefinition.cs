namespace OBNOZO.Sdk.Model {
    using System;
    using System.Xml;
    using OBNOZO.Sdk.Utilities;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Dependencies;

    [Serializable]
    [System.ComponentModel.Category("PropertyBags")]
    [System.ComponentModel.Description("PropertyBag")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/gg491706.aspx")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/PropertyBag", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/gg491706.aspx", Title = "PropertyBag Element (Property Bag)")]
    public partial class PropertyBagDefinition : OBNOZO.Sdk.Model.ElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {

        private const string XPathTemplate = "/ns:Elements/ns:PropertyBag[@Url='{0}']";

        private PropertyValueAttributeDefinition[] propertyField;
        private string itemIndexField;
        private string urlField;
        private PropertyBagParentTypeDefinition parentTypeField;
        private TRUEFALSE rootWebOnlyField;
        private bool rootWebOnlyFieldSpecified;
        private string hyperlinkBaseUrlField;
        private TRUEFALSE alwaysCreateFolderField;
        private bool alwaysCreateFolderFieldSpecified;

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return base.BuildSummary(this.Url, string.Format(PropertyBagDefinition.XPathTemplate, this.Url), affectedProperty, withLineInfo);
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);
        }

        #region IDependencyInformationProvider

        public String UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.Parent.UniqueIdentifier, this.Url, this.ParentType.ToString()); }
        }

        public String ReadableElementName
        {
            get { return HelperFunctions.ReturnPropertyWhichIsNotNull(new[] { this.Url, this.ParentType.ToString() }); }
        }

        public Boolean IsSameId(String id)
        {
            if (this.Url == id) return true;
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                           {
                               {"Url", Url},
                               {"ParentType", ParentType.ToString()},
                               {"RootWebOnly", RootWebOnly.ToString()}
                           };
            }
        }

        #endregion

        [System.Xml.Serialization.XmlElement("Property")]
        [DoNotIterate]
        public PropertyValueAttributeDefinition[] Property {
            get { return this.propertyField; }
            set { this.propertyField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string ItemIndex {
            get { return this.itemIndexField; }
            set { this.itemIndexField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Url {
            get { return this.urlField; }
            set { this.urlField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        [DoNotIterate]
        public PropertyBagParentTypeDefinition ParentType {
            get { return this.parentTypeField; }
            set { this.parentTypeField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public TRUEFALSE RootWebOnly {
            get { return this.rootWebOnlyField; }
            set { this.rootWebOnlyField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool RootWebOnlySpecified {
            get { return this.rootWebOnlyFieldSpecified; }
            set { this.rootWebOnlyFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string HyperlinkBaseUrl {
            get { return this.hyperlinkBaseUrlField; }
            set { this.hyperlinkBaseUrlField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public TRUEFALSE AlwaysCreateFolder {
            get { return this.alwaysCreateFolderField; }
            set { this.alwaysCreateFolderField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AlwaysCreateFolderSpecified {
            get { return this.alwaysCreateFolderFieldSpecified; }
            set { this.alwaysCreateFolderFieldSpecified = value; }
        }

        public PropertyBagDefinition() {
        }
    }
}
