namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Dependencies;
    using System.Linq.Expressions;

    [Serializable]
    [System.ComponentModel.Category("PermissionSets")]
    [System.ComponentModel.Description("PermissionSet")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543757.aspx")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Solution/CodeAccessSecurity/PolicyItem/PermissionSet", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543757.aspx", Title = "PermissionSet Element (Solution)")]
    public partial class PermissionSetDefinition : ChildItem<SolutionDefinition>, IElementSummaryProvider
    {
        private const string XPathLocator = "/ns:Solution/ns:CodeAccessSecurity/ns:PolicyItem[{0}]/ns:PermissionSet";

        [XmlIgnore]
        public IEnumerable<PermissionSet> PermissionSets
        {
            get;
            private set;
        }
    }

    public partial class PermissionSetDefinition
    {
        private object[] iPermissionField;
        private PermssionSetClassAttr classField;
        private string versionField;
        private string descriptionField;
        private string nameField;

        public PermissionSetDefinition()
        {
            this.PermissionSets = Enumerable.Empty<PermissionSet>();
        }

        public string ReadableElementName
        {
            get { return this.@class.ToString(); }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var parentSummary = this.Parent.GetSummary(affectedProperty, withLineInfo);
            var lineInfo = withLineInfo
                       ? Location.Find(parentSummary.TempFileName, String.Format(XPathLocator, Array.FindIndex(this.Parent.CodeAccessSecurity, policyItem => policyItem.PermissionSet == this) + 1), affectedProperty)
                       : new NulloXmlElementInfo();

            parentSummary.LineNumber = lineInfo.LineNumber;
            parentSummary.LinePosition = lineInfo.LinePosition;

            return parentSummary;
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.PermissionSets = this.IPermission.Where(node => node is XmlNode[])
                                      .Cast<XmlNode[]>()
                                      .Select(permissionDef => this.BuildPermissionSet(serviceProvider, permissionDef));
        }

        private PermissionSet BuildPermissionSet(IServiceProvider serviceProvider, IEnumerable<XmlNode> permissionDefinition)
        {
            var permissionSet = new PermissionSet(permissionDefinition.Where(node => node is XmlAttribute)
                                                                      .Select(permissionAttribute => new KeyValuePair<string,string>(permissionAttribute.Name, permissionAttribute.Value)));
            permissionSet.BuildUp(this.Parent, serviceProvider);

            return permissionSet;
        }

        [System.Xml.Serialization.XmlElement("IPermission")]
        public object[] IPermission
        {
            get { return this.iPermissionField; }
            set { this.iPermissionField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public PermssionSetClassAttr @class
        {
            get { return this.classField; }
            set { this.classField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Solution/CodeAccessSecurity/PolicyItem/Assemblies/Assembly", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543179.aspx", Title = "Assembly Element (Solution - CodeAccessSecurity)")]
    public partial class PolicyAssemblyDefinition : ChildItem<SolutionDefinition>, IElementSummaryProvider
    {
        private string nameField;
        private string versionField;
        private string publicKeyBlobField;

        public string ReadableElementName
        {
            get { return this.Name; }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return new ElementSummary(new ElementSummaryData(ParentPackage)
            {
                Name = Name,
                Target = affectedProperty
            });
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string PublicKeyBlob
        {
            get { return this.publicKeyBlobField; }
            set { this.publicKeyBlobField = value; }
        }

        public PolicyAssemblyDefinition()
        {
        }
    }

    [Serializable]
    [System.ComponentModel.Category("PolicyItems")]
    [System.ComponentModel.Description("PolicyItem")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543901.aspx")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Solution/CodeAccessSecurity/PolicyItem", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544569.aspx", Title = "PolicyItem Element (Solution)")]
    public partial class PolicyItemDefinition : ChildItem<SolutionDefinition>, IElementSummaryProvider, IDependencyInformationProvider
    {
        private const string XPathLocator = "/ns:Solution/ns:CodeAccessSecurity/ns:PolicyItem[{0}]/ns:PermissionSet";

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var summaryData = new ElementSummaryData(ParentPackage)
                                  {
                                      Name = PermissionSet.Name,
                                      Target = affectedProperty,
                                      WspRelativeFileName = "manifest.xml",
                                      WspRelativeSourceCodeFilename = Parent.ManifestFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                                      HiveRelativeFileName = ReadableElementName,
                                      LineInfo = withLineInfo ? Engine.Location.Find(Parent.ManifestFile, String.Format(XPathLocator, Array.IndexOf(Parent.CodeAccessSecurity, this) + 1), affectedProperty) : new NulloXmlElementInfo(),
                                      TempFileName = Parent.ManifestFile,
                                      SourceCodeLocation = Parent.ManifestFile
                                  };

            return new ElementSummary(summaryData);
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                           {
                               {"Description", PermissionSet.Description}
                           };
            }
        }
    }

    public partial class PolicyItemDefinition
    {
        private PermissionSetDefinition permissionSetField;
        private PolicyAssemblyDefinition[] assembliesField;

        public PolicyItemDefinition()
        {
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            PermissionSet.BuildUp(Parent, serviceProvider);
            
            PermissionSet.PermissionSets.Each(permissionSet => permissionSet.BuildUp(Parent, serviceProvider));

            Assemblies.Each(assemblyDef => assemblyDef.BuildUp(Parent, serviceProvider));
        }

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, new[] { this.Parent.UniqueIdentifier, this.ReadableElementName }); }
        }

        public string ReadableElementName
        {
            get { return this.PermissionSet.@class.ToString(); }
        }

        public bool IsSameId(string id)
        {
            return id == this.UniqueIdentifier;
        }

        public PermissionSetDefinition PermissionSet
        {
            get { return this.permissionSetField; }
            set { this.permissionSetField = value; }
        }

        [System.Xml.Serialization.XmlArrayItem("Assembly", IsNullable = false)]
        public PolicyAssemblyDefinition[] Assemblies
        {
            get { return this.assembliesField; }
            set { this.assembliesField = value; }
        }
    }

}
