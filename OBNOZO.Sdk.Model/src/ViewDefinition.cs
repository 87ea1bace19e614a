namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using OBNOZO.Sdk;

    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266289.aspx", Title="View Body Element (DeploymentManifest - SPWebPart)")]
    [XPath("/List/MetaData/Views/View", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ViewDefinition {
        private CamlViewRoot pagedRowsetField;
        private ToolbarDefinition toolbarField;
        private CamlQueryRoot queryField;
        private FieldRefDefinitions viewFieldsField;
        private CamlBdcMethod methodField;
        private CamlViewRoot groupByHeaderField;
        private CamlViewRoot groupByFooterField;
        private CamlViewRoot viewHeaderField;
        private CamlViewRoot viewBodyField;
        private CamlViewRoot viewFooterField;
        private CamlViewRoot rowLimitExceededField;
        private CamlViewRoot viewEmptyField;
        private CamlViewRoot pagedRecurrenceRowsetField;
        private CamlViewRoot pagedClientCallbackRowsetField;
        private RowLimitDefinition rowLimitField;
        private ViewStyleReference viewStyleField;
        private ViewDataFieldRefDefinitions viewDataField;
        private CamlViewRoot xslField;
        private CamlViewRoot xslLinkField;
        private TRUEFALSE aggregateViewField;
        private bool aggregateViewFieldSpecified;
        private int baseViewIDField;
        private bool baseViewIDFieldSpecified;
        private TRUEFALSE defaultViewField;
        private bool defaultViewFieldSpecified;
        private string displayNameField;
        private TRUEFALSE failIfEmptyField;
        private bool failIfEmptyFieldSpecified;
        private TRUEFALSE fileDialogField;
        private bool fileDialogFieldSpecified;
        private TRUEFALSE fPModifiedField;
        private bool fPModifiedFieldSpecified;
        private TRUEFALSE hiddenField;
        private bool hiddenFieldSpecified;
        private int listField;
        private bool listFieldSpecified;
        private string nameField;
        private string contentTypeIDField;
        private TRUEFALSE orderedViewField;
        private bool orderedViewFieldSpecified;
        private TRUEFALSE defaultViewForContentTypeField;
        private bool defaultViewForContentTypeFieldSpecified;
        private TRUEFALSE includeRootFolderField;
        private bool includeRootFolderFieldSpecified;
        private string pageTypeField;
        private string pathField;
        private TRUEFALSE readOnlyField;
        private bool readOnlyFieldSpecified;
        private TRUEFALSE recurrenceRowsetField;
        private bool recurrenceRowsetFieldSpecified;
        private TRUEFALSE requiresClientIntegrationField;
        private bool requiresClientIntegrationFieldSpecified;
        private int rowLimit1Field;
        private bool rowLimit1FieldSpecified;
        private string scopeField;
        private TRUEFALSE showHeaderUIField;
        private bool showHeaderUIFieldSpecified;
        private TRUEFALSE tabularViewField;
        private bool tabularViewFieldSpecified;
        private TRUEFALSE threadedField;
        private bool threadedFieldSpecified;
        private string typeField;
        private string urlField;
        private int webPartOrderField;
        private bool webPartOrderFieldSpecified;
        private string webPartZoneIDField;
        private TRUEFALSE freeFormField;
        private bool freeFormFieldSpecified;
        private string imageUrlField;
        private string setupPathField;
        private string moderationTypeField;
        private string toolbarTemplateField;
        private TRUEFALSE mobileViewField;
        private bool mobileViewFieldSpecified;
        private string mobileUrlField;
        private TRUEFALSE mobileDefaultViewField;
        private bool mobileDefaultViewFieldSpecified;
        private int mobileItemLimitField;
        private bool mobileItemLimitFieldSpecified;
        private string mobileSimpleViewFieldField;
        private TRUEFALSE reqAuthField;
        private bool reqAuthFieldSpecified;
        private ViewRegistrationType targetTypeField;
        private bool targetTypeFieldSpecified;
        private string targetIdField;
        private string cssStyleSheetField;
        public ViewDefinition() {
        }
        public CamlViewRoot PagedRowset {
            get {
                return pagedRowsetField;
            }
            set {
                pagedRowsetField = value;
            }
        }
        public ToolbarDefinition Toolbar {
            get {
                return toolbarField;
            }
            set {
                toolbarField = value;
            }
        }
        public CamlQueryRoot Query {
            get {
                return queryField;
            }
            set {
                queryField = value;
            }
        }
        public FieldRefDefinitions ViewFields {
            get {
                return viewFieldsField;
            }
            set {
                viewFieldsField = value;
            }
        }
        public CamlBdcMethod Method {
            get {
                return methodField;
            }
            set {
                methodField = value;
            }
        }
        public CamlViewRoot GroupByHeader {
            get {
                return groupByHeaderField;
            }
            set {
                groupByHeaderField = value;
            }
        }
        public CamlViewRoot GroupByFooter {
            get {
                return groupByFooterField;
            }
            set {
                groupByFooterField = value;
            }
        }
        public CamlViewRoot ViewHeader {
            get {
                return viewHeaderField;
            }
            set {
                viewHeaderField = value;
            }
        }
        public CamlViewRoot ViewBody {
            get {
                return viewBodyField;
            }
            set {
                viewBodyField = value;
            }
        }
        public CamlViewRoot ViewFooter {
            get {
                return viewFooterField;
            }
            set {
                viewFooterField = value;
            }
        }
        public CamlViewRoot RowLimitExceeded {
            get {
                return rowLimitExceededField;
            }
            set {
                rowLimitExceededField = value;
            }
        }
        public CamlViewRoot ViewEmpty {
            get {
                return viewEmptyField;
            }
            set {
                viewEmptyField = value;
            }
        }
        public CamlViewRoot PagedRecurrenceRowset {
            get {
                return pagedRecurrenceRowsetField;
            }
            set {
                pagedRecurrenceRowsetField = value;
            }
        }
        public CamlViewRoot PagedClientCallbackRowset {
            get {
                return pagedClientCallbackRowsetField;
            }
            set {
                pagedClientCallbackRowsetField = value;
            }
        }
        public RowLimitDefinition RowLimit {
            get {
                return rowLimitField;
            }
            set {
                rowLimitField = value;
            }
        }
        public ViewStyleReference ViewStyle {
            get {
                return viewStyleField;
            }
            set {
                viewStyleField = value;
            }
        }
        public ViewDataFieldRefDefinitions ViewData {
            get {
                return viewDataField;
            }
            set {
                viewDataField = value;
            }
        }
        public CamlViewRoot Xsl {
            get {
                return xslField;
            }
            set {
                xslField = value;
            }
        }
        public CamlViewRoot XslLink {
            get {
                return xslLinkField;
            }
            set {
                xslLinkField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE AggregateView {
            get {
                return aggregateViewField;
            }
            set {
                aggregateViewField = value;
            }
        }
        [XmlIgnore]
        public bool AggregateViewSpecified {
            get {
                return aggregateViewFieldSpecified;
            }
            set {
                aggregateViewFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public int BaseViewID {
            get {
                return baseViewIDField;
            }
            set {
                baseViewIDField = value;
            }
        }
        [XmlIgnore]
        public bool BaseViewIDSpecified {
            get {
                return baseViewIDFieldSpecified;
            }
            set {
                baseViewIDFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE DefaultView {
            get {
                return defaultViewField;
            }
            set {
                defaultViewField = value;
            }
        }
        [XmlIgnore]
        public bool DefaultViewSpecified {
            get {
                return defaultViewFieldSpecified;
            }
            set {
                defaultViewFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string DisplayName {
            get {
                return displayNameField;
            }
            set {
                displayNameField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE FailIfEmpty {
            get {
                return failIfEmptyField;
            }
            set {
                failIfEmptyField = value;
            }
        }
        [XmlIgnore]
        public bool FailIfEmptySpecified {
            get {
                return failIfEmptyFieldSpecified;
            }
            set {
                failIfEmptyFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE FileDialog {
            get {
                return fileDialogField;
            }
            set {
                fileDialogField = value;
            }
        }
        [XmlIgnore]
        public bool FileDialogSpecified {
            get {
                return fileDialogFieldSpecified;
            }
            set {
                fileDialogFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE FPModified {
            get {
                return fPModifiedField;
            }
            set {
                fPModifiedField = value;
            }
        }
        [XmlIgnore]
        public bool FPModifiedSpecified {
            get {
                return fPModifiedFieldSpecified;
            }
            set {
                fPModifiedFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE Hidden {
            get {
                return hiddenField;
            }
            set {
                hiddenField = value;
            }
        }
        [XmlIgnore]
        public bool HiddenSpecified {
            get {
                return hiddenFieldSpecified;
            }
            set {
                hiddenFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public int List {
            get {
                return listField;
            }
            set {
                listField = value;
            }
        }
        [XmlIgnore]
        public bool ListSpecified {
            get {
                return listFieldSpecified;
            }
            set {
                listFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string Name {
            get {
                return nameField;
            }
            set {
                nameField = value;
            }
        }
        [XmlAttribute]
        public string ContentTypeID {
            get {
                return contentTypeIDField;
            }
            set {
                contentTypeIDField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE OrderedView {
            get {
                return orderedViewField;
            }
            set {
                orderedViewField = value;
            }
        }
        [XmlIgnore]
        public bool OrderedViewSpecified {
            get {
                return orderedViewFieldSpecified;
            }
            set {
                orderedViewFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE DefaultViewForContentType {
            get {
                return defaultViewForContentTypeField;
            }
            set {
                defaultViewForContentTypeField = value;
            }
        }
        [XmlIgnore]
        public bool DefaultViewForContentTypeSpecified {
            get {
                return defaultViewForContentTypeFieldSpecified;
            }
            set {
                defaultViewForContentTypeFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE IncludeRootFolder {
            get {
                return includeRootFolderField;
            }
            set {
                includeRootFolderField = value;
            }
        }
        [XmlIgnore]
        public bool IncludeRootFolderSpecified {
            get {
                return includeRootFolderFieldSpecified;
            }
            set {
                includeRootFolderFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string PageType {
            get {
                return pageTypeField;
            }
            set {
                pageTypeField = value;
            }
        }
        [XmlAttribute]
        public string Path {
            get {
                return pathField;
            }
            set {
                pathField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE ReadOnly {
            get {
                return readOnlyField;
            }
            set {
                readOnlyField = value;
            }
        }
        [XmlIgnore]
        public bool ReadOnlySpecified {
            get {
                return readOnlyFieldSpecified;
            }
            set {
                readOnlyFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE RecurrenceRowset {
            get {
                return recurrenceRowsetField;
            }
            set {
                recurrenceRowsetField = value;
            }
        }
        [XmlIgnore]
        public bool RecurrenceRowsetSpecified {
            get {
                return recurrenceRowsetFieldSpecified;
            }
            set {
                recurrenceRowsetFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE RequiresClientIntegration {
            get {
                return requiresClientIntegrationField;
            }
            set {
                requiresClientIntegrationField = value;
            }
        }
        [XmlIgnore]
        public bool RequiresClientIntegrationSpecified {
            get {
                return requiresClientIntegrationFieldSpecified;
            }
            set {
                requiresClientIntegrationFieldSpecified = value;
            }
        }
        [XmlAttribute("RowLimit")]
        public int RowLimit1 {
            get {
                return rowLimit1Field;
            }
            set {
                rowLimit1Field = value;
            }
        }
        [XmlIgnore]
        public bool RowLimit1Specified {
            get {
                return rowLimit1FieldSpecified;
            }
            set {
                rowLimit1FieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string Scope {
            get {
                return scopeField;
            }
            set {
                scopeField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE ShowHeaderUI {
            get {
                return showHeaderUIField;
            }
            set {
                showHeaderUIField = value;
            }
        }
        [XmlIgnore]
        public bool ShowHeaderUISpecified {
            get {
                return showHeaderUIFieldSpecified;
            }
            set {
                showHeaderUIFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE TabularView {
            get {
                return tabularViewField;
            }
            set {
                tabularViewField = value;
            }
        }
        [XmlIgnore]
        public bool TabularViewSpecified {
            get {
                return tabularViewFieldSpecified;
            }
            set {
                tabularViewFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE Threaded {
            get {
                return threadedField;
            }
            set {
                threadedField = value;
            }
        }
        [XmlIgnore]
        public bool ThreadedSpecified {
            get {
                return threadedFieldSpecified;
            }
            set {
                threadedFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string Type {
            get {
                return typeField;
            }
            set {
                typeField = value;
            }
        }
        [XmlAttribute]
        public string Url {
            get {
                return urlField;
            }
            set {
                urlField = value;
            }
        }
        [XmlAttribute]
        public int WebPartOrder {
            get {
                return webPartOrderField;
            }
            set {
                webPartOrderField = value;
            }
        }
        [XmlIgnore]
        public bool WebPartOrderSpecified {
            get {
                return webPartOrderFieldSpecified;
            }
            set {
                webPartOrderFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string WebPartZoneID {
            get {
                return webPartZoneIDField;
            }
            set {
                webPartZoneIDField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE FreeForm {
            get {
                return freeFormField;
            }
            set {
                freeFormField = value;
            }
        }
        [XmlIgnore]
        public bool FreeFormSpecified {
            get {
                return freeFormFieldSpecified;
            }
            set {
                freeFormFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string ImageUrl {
            get {
                return imageUrlField;
            }
            set {
                imageUrlField = value;
            }
        }
        [XmlAttribute]
        public string SetupPath {
            get {
                return setupPathField;
            }
            set {
                setupPathField = value;
            }
        }
        [XmlAttribute]
        public string ModerationType {
            get {
                return moderationTypeField;
            }
            set {
                moderationTypeField = value;
            }
        }
        [XmlAttribute]
        public string ToolbarTemplate {
            get {
                return toolbarTemplateField;
            }
            set {
                toolbarTemplateField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE MobileView {
            get {
                return mobileViewField;
            }
            set {
                mobileViewField = value;
            }
        }
        [XmlIgnore]
        public bool MobileViewSpecified {
            get {
                return mobileViewFieldSpecified;
            }
            set {
                mobileViewFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string MobileUrl {
            get {
                return mobileUrlField;
            }
            set {
                mobileUrlField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE MobileDefaultView {
            get {
                return mobileDefaultViewField;
            }
            set {
                mobileDefaultViewField = value;
            }
        }
        [XmlIgnore]
        public bool MobileDefaultViewSpecified {
            get {
                return mobileDefaultViewFieldSpecified;
            }
            set {
                mobileDefaultViewFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public int MobileItemLimit {
            get {
                return mobileItemLimitField;
            }
            set {
                mobileItemLimitField = value;
            }
        }
        [XmlIgnore]
        public bool MobileItemLimitSpecified {
            get {
                return mobileItemLimitFieldSpecified;
            }
            set {
                mobileItemLimitFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string MobileSimpleViewField {
            get {
                return mobileSimpleViewFieldField;
            }
            set {
                mobileSimpleViewFieldField = value;
            }
        }
        [XmlAttribute]
        public TRUEFALSE ReqAuth {
            get {
                return reqAuthField;
            }
            set {
                reqAuthField = value;
            }
        }
        [XmlIgnore]
        public bool ReqAuthSpecified {
            get {
                return reqAuthFieldSpecified;
            }
            set {
                reqAuthFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public ViewRegistrationType TargetType {
            get {
                return targetTypeField;
            }
            set {
                targetTypeField = value;
            }
        }
        [XmlIgnore]
        public bool TargetTypeSpecified {
            get {
                return targetTypeFieldSpecified;
            }
            set {
                targetTypeFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string TargetId {
            get {
                return targetIdField;
            }
            set {
                targetIdField = value;
            }
        }
        [XmlAttribute]
        public string CssStyleSheet {
            get {
                return cssStyleSheetField;
            }
            set {
                cssStyleSheetField = value;
            }
        }
    }
}
