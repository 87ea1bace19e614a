using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk;

namespace OBNOZO.Sdk.Model.Apps {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266269.aspx", Title = "Fields Element (DeploymentManifest - SPList)")]
    [XPathAttribute("/List/MetaData/Fields", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebFieldDefinitions {
        private AppWebFieldDefinition[] fieldField;

        private int revisionField;

        private bool revisionFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public AppWebFieldDefinition[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionSpecified {
            get {
                return this.revisionFieldSpecified;
            }
            set {
                this.revisionFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms470185.aspx", Title = "FieldProperty Element (View)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title = "Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    public class AppWebFieldPropertyDefinition : AppWebHtmlRenderingElement {
        private string selectField;

        private string nameField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Select {
            get {
                return this.selectField;
            }
            set {
                this.selectField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.CategoryAttribute("FieldRefs")]
    [System.ComponentModel.DescriptionAttribute("FieldRef")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543225.aspx", Title = "FieldRef Element (ContentType)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543225.aspx")]
    [XPathAttribute("/List/MetaData/Fields/Field/FieldRefs/FieldRef", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Views/View/ViewFields/FieldRef", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/FieldRefs/FieldRef", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewFields/FieldRef", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebFieldRefDefinition :  ChildItem<AppWebFieldDefinition>, IDependencyInformationProvider, IElementSummaryProvider {
        private string aliasField;

        private AppWebTRUEFALSE ascendingField;

        private bool ascendingFieldSpecified;

        private string createURLField;

        private string displayNameField;

        private AppWebTRUEFALSE explicitField;

        private bool explicitFieldSpecified;

        private string idField;

        private string keyField;

        private string nameField;

        private string refTypeField;

        private string showFieldField;

        private AppWebTRUEFALSE textOnlyField;

        private bool textOnlyFieldSpecified;

        private AppWebReferenceType typeField;

        private bool typeFieldSpecified;

        private string formatField;

        private string[] textField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Ascending {
            get {
                return this.ascendingField;
            }
            set {
                this.ascendingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AscendingSpecified {
            get {
                return this.ascendingFieldSpecified;
            }
            set {
                this.ascendingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateURL {
            get {
                return this.createURLField;
            }
            set {
                this.createURLField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Explicit {
            get {
                return this.explicitField;
            }
            set {
                this.explicitField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExplicitSpecified {
            get {
                return this.explicitFieldSpecified;
            }
            set {
                this.explicitFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RefType {
            get {
                return this.refTypeField;
            }
            set {
                this.refTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShowField {
            get {
                return this.showFieldField;
            }
            set {
                this.showFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE TextOnly {
            get {
                return this.textOnlyField;
            }
            set {
                this.textOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextOnlySpecified {
            get {
                return this.textOnlyFieldSpecified;
            }
            set {
                this.textOnlyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebReferenceType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            var parentSummary = Parent.GetSummary(withLineInfo);
            ElementSummaryData summary = new ElementSummaryData(ParentPackage) {
                Name = Name,
                WspRelativeFileName = parentSummary.WspRelativeFilename,
                WspRelativeSourceCodeFilename = parentSummary.TempFileName.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = parentSummary.HiveRelativeFilename,
            LineInfo = withLineInfo ? Location.Find(parentSummary.TempFileName, string.Format("/FieldRef[@ID='{0}']", ID, Parent.ID), affectedProperty) : new NulloXmlElementInfo(),
                TempFileName = parentSummary.TempFileName,
            };
            return new ElementSummary(summary);
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties { get { return new Dictionary<string, string>() { { "Name", Name } }; } }

        public string UniqueIdentifier { get { return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.ID, Name); } }

        public string ReadableElementName { get { return string.IsNullOrEmpty(Name) ? ID : Name; } }

        public bool IsSameId(string id) {
            if ((Name != null && Name.EndsWith(id, System.StringComparison.InvariantCultureIgnoreCase)) || (ID != null && ID.EndsWith(id, System.StringComparison.InvariantCultureIgnoreCase))) return true;
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms367119.aspx", Title = "FieldRefs Element (List)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544504.aspx", Title = "FieldRefs Element (ContentType)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266287.aspx", Title = "ViewFields Element (DeploymentManifest - SPWebPart)")]
    [XPathAttribute("/List/MetaData/Fields/Field/FieldRefs", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Views/View/ViewFields", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/FieldRefs", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewFields", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebFieldRefDefinitions {
        private AppWebFieldRefDefinition[] fieldRefField;

        private string[] textField;

        [System.Xml.Serialization.XmlElementAttribute("FieldRef")]
        public AppWebFieldRefDefinition[] FieldRef {
            get {
                return this.fieldRefField;
            }
            set {
                this.fieldRefField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [System.ComponentModel.CategoryAttribute("FieldRefs")]
    [System.ComponentModel.DescriptionAttribute("FieldRef")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543225.aspx")]
    public class AppWebFieldRefInCTDefinition :  AppWebCTFieldRefDefinition, IDependencyInformationProvider, IElementSummaryProvider {
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            string xpath = $"{this.Parent.GetXPath()}/FieldRefs/FieldRef[@ID='{{0}}']";
            var parentSummary = Parent.GetSummary(withLineInfo);
            ElementSummaryData summary = new ElementSummaryData(ParentPackage) {
                Name = Name,
                WspRelativeFileName = parentSummary.WspRelativeFilename,
                WspRelativeSourceCodeFilename = parentSummary.TempFileName.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = parentSummary.HiveRelativeFilename,
            LineInfo = withLineInfo ? Location.Find(parentSummary.TempFileName, string.Format(xpath, ID), affectedProperty) : new NulloXmlElementInfo(),
                TempFileName = parentSummary.TempFileName,
            };
            return new ElementSummary(summary);
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties {
            get { return new Dictionary<string, string>() { { "Name", this.LocalizedDisplayName }, { "Description", this.LocalizedDescription }, { "Hidden", (this.HiddenSpecified ? this.Hidden.ToString() : "false") } }; }
        }

        [XmlIgnore]
        public string LocalizedDisplayName {
            get {
                return base.GetResourceString(this.DisplayName, this.DisplayName, true);
            }
        }

        [XmlIgnore]
        public string LocalizedDescription {
            get {
                return base.GetResourceString(this.Description, this.Description, true);
            }
        }

        public string UniqueIdentifier { get { return DependencyHelper.MakeSafeUniqueIdentifier(this, ID, Name); } }

        public string ReadableElementName { get { return string.IsNullOrEmpty(Name) ? ID : Name; } }

        public bool IsSameId(string id) {
            if (ID.EndsWith(id, System.StringComparison.InvariantCultureIgnoreCase)) return true;
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266224.aspx", Title = "Field Element (DeploymentManifest - FieldDataCollection)")]
    public class AppWebFieldViewReferenceDefinition {
        private AppWebTRUEFALSE autoHyperLinkField;

        private bool autoHyperLinkFieldSpecified;

        private AppWebTRUEFALSE autoHyperLinkNoEncodingField;

        private bool autoHyperLinkNoEncodingFieldSpecified;

        private AppWebTRUEFALSE autoNewLineField;

        private bool autoNewLineFieldSpecified;

        private string nameField;

        private AppWebTRUEFALSE stripWSField;

        private bool stripWSFieldSpecified;

        private AppWebTRUEFALSE uRLEncodeField;

        private bool uRLEncodeFieldSpecified;

        private AppWebTRUEFALSE uRLEncodeAsURLField;

        private bool uRLEncodeAsURLFieldSpecified;

        private AppWebTRUEFALSE hTMLEncodeField;

        private bool hTMLEncodeFieldSpecified;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AutoHyperLink {
            get {
                return this.autoHyperLinkField;
            }
            set {
                this.autoHyperLinkField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoHyperLinkSpecified {
            get {
                return this.autoHyperLinkFieldSpecified;
            }
            set {
                this.autoHyperLinkFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AutoHyperLinkNoEncoding {
            get {
                return this.autoHyperLinkNoEncodingField;
            }
            set {
                this.autoHyperLinkNoEncodingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoHyperLinkNoEncodingSpecified {
            get {
                return this.autoHyperLinkNoEncodingFieldSpecified;
            }
            set {
                this.autoHyperLinkNoEncodingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AutoNewLine {
            get {
                return this.autoNewLineField;
            }
            set {
                this.autoNewLineField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoNewLineSpecified {
            get {
                return this.autoNewLineFieldSpecified;
            }
            set {
                this.autoNewLineFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE StripWS {
            get {
                return this.stripWSField;
            }
            set {
                this.stripWSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StripWSSpecified {
            get {
                return this.stripWSFieldSpecified;
            }
            set {
                this.stripWSFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncode {
            get {
                return this.uRLEncodeField;
            }
            set {
                this.uRLEncodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool URLEncodeSpecified {
            get {
                return this.uRLEncodeFieldSpecified;
            }
            set {
                this.uRLEncodeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncodeAsURL {
            get {
                return this.uRLEncodeAsURLField;
            }
            set {
                this.uRLEncodeAsURLField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool URLEncodeAsURLSpecified {
            get {
                return this.uRLEncodeAsURLFieldSpecified;
            }
            set {
                this.uRLEncodeAsURLFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE HTMLEncode {
            get {
                return this.hTMLEncodeField;
            }
            set {
                this.hTMLEncodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HTMLEncodeSpecified {
            get {
                return this.hTMLEncodeFieldSpecified;
            }
            set {
                this.hTMLEncodeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.CategoryAttribute("Files")]
    [DependencyInformation(CanContainElements=true)]
    [XPathAttribute("/Elements/Module/File", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/Configurations/Configuration/Modules/Module/File", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/Modules/Module/File", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266227.aspx", Title = "File Element (DeploymentManifest - SPGenericObject)")]
    public class AppWebFileDefinition : ChildItem<AppWebModuleDefinition>, IDependencyInformationProvider, IElementSummaryProvider, IModuleFileDefinition {
        private object[] itemsField;

        private AppWebTRUEFALSE ignoreIfAlreadyExistsField;

        private bool ignoreIfAlreadyExistsFieldSpecified;

        private string nameField;

        private AppWebTrueFalseMixed navBarHomeField;

        private bool navBarHomeFieldSpecified;

        private string pathField;

        private AppWebFileGhostType typeField;

        private bool typeFieldSpecified;

        private AppWebFileLevelType levelField;

        private bool levelFieldSpecified;

        private string urlField;

        private AppWebTRUEFALSE doGUIDFixUpField;

        private bool doGUIDFixUpFieldSpecified;

        private string documentTemplateForListField;

        private AppWebTRUEFALSE replaceContentField;

        private bool replaceContentFieldSpecified;

        public AppWebFileDefinition() {
            this.ElementsFileName = string.Empty;
            this.ElementsFile = string.Empty;
        }

        [System.Xml.Serialization.XmlElementAttribute("WebPartConnection", typeof(AppWebWebPartConnectionDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("View", typeof(AppWebViewWebPartDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("NavBarPage", typeof(AppWebNavBarPageDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Property", typeof(AppWebPropertyValueAttributeDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("AllUsersWebPart", typeof(AppWebWebPartDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("BinarySerializedWebPart", typeof(AppWebBinarySerializedWebPartDefinition))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE IgnoreIfAlreadyExists {
            get {
                return this.ignoreIfAlreadyExistsField;
            }
            set {
                this.ignoreIfAlreadyExistsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IgnoreIfAlreadyExistsSpecified {
            get {
                return this.ignoreIfAlreadyExistsFieldSpecified;
            }
            set {
                this.ignoreIfAlreadyExistsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTrueFalseMixed NavBarHome {
            get {
                return this.navBarHomeField;
            }
            set {
                this.navBarHomeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NavBarHomeSpecified {
            get {
                return this.navBarHomeFieldSpecified;
            }
            set {
                this.navBarHomeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebFileGhostType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebFileLevelType Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelSpecified {
            get {
                return this.levelFieldSpecified;
            }
            set {
                this.levelFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE DoGUIDFixUp {
            get {
                return this.doGUIDFixUpField;
            }
            set {
                this.doGUIDFixUpField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoGUIDFixUpSpecified {
            get {
                return this.doGUIDFixUpFieldSpecified;
            }
            set {
                this.doGUIDFixUpFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentTemplateForList {
            get {
                return this.documentTemplateForListField;
            }
            set {
                this.documentTemplateForListField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ReplaceContent {
            get {
                return this.replaceContentField;
            }
            set {
                this.replaceContentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplaceContentSpecified {
            get {
                return this.replaceContentFieldSpecified;
            }
            set {
                this.replaceContentFieldSpecified = value;
            }
        }
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties { get { return new Dictionary<string, string>() { { "Url", Url }, { "Path", Path }, { "Type", Type.ToString() } }; } }

        [XmlIgnore]
        protected string ElementsFile { get; private set; }

        [XmlIgnore]
        protected string ElementsFileName { get; private set; }

        /// <summary>
        /// If has parent module;return ParentModule
        /// </summary>
        [DoNotIterateAttribute]
        [XmlIgnore]
        public IModuleDefinition ParentModule {
            get { return Parent; }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            var summary = Parent.GetSummary(affectedProperty, withLineInfo);
            var info = withLineInfo ? Location.Find(summary.TempFileName, $"/File[@Path='{Path}']", affectedProperty) : new NulloXmlElementInfo();
            summary.LineNumber = info.LineNumber;
            summary.LinePosition = info.LinePosition;
            return summary;
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            this.ElementsFile = Parent.ElementFile;
            this.ElementsFileName = Parent.ElementFileName;
            if (Items != null) {
                foreach (IChildItem<AppWebFileDefinition> child in Items.OfType<IChildItem<AppWebFileDefinition>>()) {
                    child.BuildUp(this, serviceProvider);
                }
            }
        }

        private string GetName() {
            if (!string.IsNullOrEmpty(Name)) return Name;

            if (!string.IsNullOrEmpty(Path) && Path.Contains("/"))
                return Path.Substring(Path.LastIndexOf('/') + 1);
            return this.Url;
        }

        public string UniqueIdentifier { get { return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, GetName()); } }

        public string ReadableElementName { get { return GetName(); } }

        public bool IsSameId(string id) { return false; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms453784.aspx", Title = "FileDialogPostProcessor Element (Site)")]
    [XPathAttribute("/Project/Components/FileDialogPostProcessor", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebFileDialogPostProcessorDefinition {
        private string idField;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms442059.aspx", Title = "FilterLink Element (View)")]
    public class AppWebFilterLinkDefinition : AppWebHtmlRenderingElement {
        private bool pagedFieldSpecified;

        private AppWebTRUEFALSE pagedField;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PagedSpecified {
            get {
                return this.pagedFieldSpecified;
            }
            set {
                this.pagedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Paged {
            get {
                return this.pagedField;
            }
            set {
                this.pagedField = value;
            }
        }
    }
}
