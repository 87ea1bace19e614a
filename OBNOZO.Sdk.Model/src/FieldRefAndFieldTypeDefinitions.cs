using System;
using System.IO;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model {
    [System.SerializableAttribute()]
    [System.ComponentModel.Category("FieldRefs")]
    [System.ComponentModel.Description("FieldRef")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543225.aspx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData/Fields/Field/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData/Views/View/ViewFields/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewFields/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543225.aspx", Title = "FieldRef Element (ContentType)")]
    public class FieldRefDefinition : OBNOZO.Sdk.Model.ChildItem<OBNOZO.Sdk.Model.FieldDefinition>, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private const string XPathTemplate = "/ns:Elements/ns:Field[@ID='{1}']/ns:FieldRefs/ns:FieldRef[@Name='{0}']";

        private string aliasField;
        
        private TRUEFALSE ascendingField;
        
        private bool ascendingFieldSpecified;
        
        private string createURLField;
        
        private string displayNameField;
        
        private TRUEFALSE explicitField;
        
        private bool explicitFieldSpecified;
        
        private string idField;
        
        private string keyField;
        
        private string nameField;
        
        private string refTypeField;
        
        private string showFieldField;
        
        private TRUEFALSE textOnlyField;
        
        private bool textOnlyFieldSpecified;
        
        private ReferenceType typeField;
        
        private bool typeFieldSpecified;

        private string formatField;

        private string[] textField;

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            ElementSummary containerSummary = Parent.GetSummary(withLineInfo);
            ElementSummaryData data = new ElementSummaryData(ParentPackage) {
                Name = this.Name,
                WspRelativeFileName = containerSummary.WspRelativeFilename,
                WspRelativeSourceCodeFilename = containerSummary.TempFileName.Substring(ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = containerSummary.HiveRelativeFilename,
                LineInfo = withLineInfo ? Engine.Location.Find(containerSummary.TempFileName, String.Format(XPathTemplate, this.Name, Parent.ID), affectedProperty) : new Engine.NulloXmlElementInfo(),
                TempFileName = containerSummary.TempFileName,
            };
            var summary = new ElementSummary(data);
            return summary;
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            base.OnBuildUp(serviceProvider);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
            get {
                return new System.Collections.Generic.Dictionary<string, string> {
                    { "Name", Name },
                };
            }
        }

        public string UniqueIdentifier => OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, new[] { Parent.UniqueIdentifier, Name });

        public string ReadableElementName {
            get {
                if (String.IsNullOrEmpty(Name)) {
                    return ID;
                }
                return Name;
            }
        }

        public bool IsSameId(string id) {
            if ((Name != null && Name.EndsWith(id, StringComparison.InvariantCultureIgnoreCase)) || (ID != null && ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))) {
                return true;
            }
            return false;
        }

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
        public TRUEFALSE Ascending {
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
        public TRUEFALSE Explicit {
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
        public TRUEFALSE TextOnly {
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
        public ReferenceType Type {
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
        public string Format
        {
            get { return this.formatField; }
            set { this.formatField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }
    }
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldTypeDefinition))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class SubFieldTypeDefinition : OBNOZO.Sdk.Model.ChildItem<OBNOZO.Sdk.Model.TemplateFileReference> {
        
        private string typeNameField;
        
        private string sqlTypeField;
        
        private string internalTypeField;
        
        private TRUEFALSE sortableField;
        
        private bool sortableFieldSpecified;
        
        private TRUEFALSE filterableField;
        
        private bool filterableFieldSpecified;
        
        private TRUEFALSE hasValidationField;
        
        private bool hasValidationFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SqlType {
            get {
                return this.sqlTypeField;
            }
            set {
                this.sqlTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InternalType {
            get {
                return this.internalTypeField;
            }
            set {
                this.internalTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Sortable {
            get {
                return this.sortableField;
            }
            set {
                this.sortableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SortableSpecified {
            get {
                return this.sortableFieldSpecified;
            }
            set {
                this.sortableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Filterable {
            get {
                return this.filterableField;
            }
            set {
                this.filterableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterableSpecified {
            get {
                return this.filterableFieldSpecified;
            }
            set {
                this.filterableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE HasValidation {
            get {
                return this.hasValidationField;
            }
            set {
                this.hasValidationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasValidationSpecified {
            get {
                return this.hasValidationFieldSpecified;
            }
            set {
                this.hasValidationFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543989.aspx", Title = "FieldType Element (Field Types)")]
    public class FieldTypeDefinition : SubFieldTypeDefinition, IFileDefinition, IElementSummaryProvider {
        
        private const string LocationTemplate = @"SharePointRoot\TEMPLATE\{0}";

        private bool userCreatableField;
        
        private RenderPatternDefinition[] renderPatternField;
        
        private string assemblyField;
        
        private string classField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UserCreatable {
            get {
                return this.userCreatableField;
            }
            set {
                this.userCreatableField = value;
            }
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider) {
        }

        public string ReadableElementName => Parent.Location;

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            ElementSummaryData data = new ElementSummaryData(ParentPackage) {
                Name = Parent.Location,
                WspRelativeFileName = Parent.Location,
                WspRelativeSourceCodeFilename = Parent.GetSummary(null).TempFileName.Substring(ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = String.Format(LocationTemplate, Parent.Location),
                Target = affectedProperty,
            };
            var summary = new ElementSummary(data);
            return summary;
        }

        [System.Xml.Serialization.XmlElementAttribute("RenderPattern")]
        public RenderPatternDefinition[] RenderPattern {
            get {
                return this.renderPatternField;
            }
            set {
                this.renderPatternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Assembly {
            get {
                return this.assemblyField;
            }
            set {
                this.assemblyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543989.aspx")]
    [System.ComponentModel.Category("FieldTypes")]
    [System.ComponentModel.Description("FieldType")]
    public class FieldTypesFieldType : OBNOZO.Sdk.Model.ChildItem<OBNOZO.Sdk.Model.TemplateFileReference>, IElementSummaryProvider, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider {
        
        private const string LocationTemplate = @"SharePointRoot\{0}";

        private const string XPathTemplate = "/FieldTypes/FieldType[@ID='{0}']";

        private FieldTypesFieldTypeField[] fieldField;
        
        private FieldTypesFieldTypeRenderPattern[] renderPatternField;
        
        [System.Xml.Serialization.XmlElementAttribute("Field", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public FieldTypesFieldTypeField[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RenderPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FieldTypesFieldTypeRenderPattern[] RenderPattern {
            get {
                return this.renderPatternField;
            }
            set {
                this.renderPatternField = value;
            }
        }
        
        public string Name => TypeName;

        public string ReadableElementName => TypeName;

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            ElementSummaryData data = new ElementSummaryData(ParentPackage) {
                Name = Parent.Location,
                WspRelativeFileName = Parent.Location,
                WspRelativeSourceCodeFilename = Parent.ManifestFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = String.Format(Parent.HiveTemplate, Parent.Location),
                LineInfo = withLineInfo ? Engine.Location.Find(Parent.ManifestFile, $"//FieldTypes/FieldType/Field[@Name='TypeName' and text()='{Name}']", affectedProperty) : new Engine.NulloXmlElementInfo(),
                Target = affectedProperty,
                TempFileName = Parent.ManifestFile,
            };
            var summary = new ElementSummary(data);
            return summary;
        }
        private string GetPropertyAsString(string propertyName) {
            foreach (var f in Field) {
                if (f.Name.Equals(propertyName)) {
                    return f.Value;
                }
            }
            return null;
        }

        private bool IsPropertySpecified(string propertyName) {
            if (null != GetPropertyAsString(propertyName)) {
                return true;
            }
            return false;
        }

        private TRUEFALSE GetPropertyAsBool(string propertyName) {
            var s = GetPropertyAsString(propertyName);
            if (s == "TRUE") {
                return TRUEFALSE.TRUE;
            }
            if (s == "FALSE") {
                return TRUEFALSE.FALSE;
            }
            if (s == "True") {
                return TRUEFALSE.True;
            }
            if (s == "False") {
                return TRUEFALSE.False;
            }
            try {
                if (Boolean.Parse(s)) {
                    return TRUEFALSE.@true;
                } else {
                    return TRUEFALSE.@false;
                }
            } catch {
            }
            return TRUEFALSE.FALSE;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE AllowBaseTypeRendering {
            get {
                return GetPropertyAsBool("AllowBaseTypeRendering");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowBaseTypeRenderingIsSpecified {
            get {
                return IsPropertySpecified("AllowBaseTypeRendering");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE CAMLRendering {
            get {
                return GetPropertyAsBool("CAMLRendering");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAMLRenderingIsSpecified {
            get {
                return IsPropertySpecified("CAMLRendering");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FieldTypeClass {
            get {
                return GetPropertyAsString("FieldTypeClass");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldTypeClassSpecified {
            get {
                return IsPropertySpecified("FieldTypeClass");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FieldEditorUserControl {
            get {
                return GetPropertyAsString("FieldEditorUserControl");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE Filterable {
            get {
                return GetPropertyAsBool("Filterable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterableSpecified {
            get {
                return IsPropertySpecified("Filterable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string InternalType {
            get {
                return GetPropertyAsString("InternalType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternalTypeSpecified {
            get {
                return IsPropertySpecified("InternalType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ParentType {
            get {
                return GetPropertyAsString("ParentType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParentTypeSpecified {
            get {
                return IsPropertySpecified("ParentType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SQLType {
            get {
                return GetPropertyAsString("SQLType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SQLTypeSpecified {
            get {
                return IsPropertySpecified("SQLType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TypeName {
            get {
                return GetPropertyAsString("TypeName");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeNameSpecified {
            get {
                return IsPropertySpecified("TypeName");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TypeDisplayName {
            get {
                return GetPropertyAsString("TypeDisplayName");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeDisplayNameSpecified {
            get {
                return IsPropertySpecified("TypeDisplayName");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TypeShortDescription {
            get {
                return GetPropertyAsString("TypeShortDescription");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE ShowOnListAuthoringPages {
            get {
                return GetPropertyAsBool("ShowOnListAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowOnListAuthoringPagesIsSpecified {
            get {
                return IsPropertySpecified("ShowOnListAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE ShowOnDocumentLibraryAuthoringPages {
            get {
                return GetPropertyAsBool("ShowOnDocumentLibraryAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowOnDocumentLibraryAuthoringPagesIsSpecified {
            get {
                return IsPropertySpecified("ShowOnDocumentLibraryAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE ShowOnSurveyAuthoringPages {
            get {
                return GetPropertyAsBool("ShowOnSurveyAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowOnSurveyAuthoringPagesIsSpecified {
            get {
                return IsPropertySpecified("ShowOnSurveyAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE ShowOnColumnTemplateAuthoringPages {
            get {
                return GetPropertyAsBool("ShowOnColumnTemplateAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowOnColumnTemplateAuthoringPagesIsSpecified {
            get {
                return IsPropertySpecified("ShowOnColumnTemplateAuthoringPages");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE UserCreatable {
            get {
                return GetPropertyAsBool("UserCreatable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserCreatableIsSpecified {
            get {
                return IsPropertySpecified("UserCreatable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TRUEFALSE Sortable {
            get {
                return GetPropertyAsBool("Sortable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SortableSpecified {
            get {
                return IsPropertySpecified("Sortable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FolderName { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManifestFile { get; private set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManifestLocation { get; private set; }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            ManifestFile = Parent.ManifestFile;
            ManifestLocation = Helpers.LongFilenameHelper.GetDirectoryName(ManifestFile);
            FolderName = Helpers.LongFilenameHelper.GetLastPathEntry(ManifestLocation);
        }

        public bool PropertySchemaSpecified {
            get {
                try {
                    var doc = new System.Xml.XmlDocument();
                    doc.XmlResolver = null;
                    using (var stream = Helpers.LongFilenameHelper.OpenRead(ManifestFile)) {
                        doc.Load(stream);
                    }
                    foreach (System.Xml.XmlNode node in doc.SelectNodes(@"//FieldTypes/FieldType/Field[@Name='TypeName']")) {
                        if (node.InnerText == TypeName && null != node.ParentNode.SelectSingleNode("PropertySchema")) {
                            return true;
                        }
                    }
                } catch {
                }
                return false;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UniqueIdentifier => OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, new[] { Parent.UniqueIdentifier, TypeName });

        public bool IsSameId(string id) {
            if (id == UniqueIdentifier) {
                return true;
            }
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [OBNOZO.Sdk.Utilities.DoNotIterate()]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
            get {
                return new System.Collections.Generic.Dictionary<string, string> {
                    { "Name", TypeName },
                    { "DisplayName", TypeDisplayName },
                };
            }
        }

    }
}
