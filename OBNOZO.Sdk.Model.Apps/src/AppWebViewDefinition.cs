using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk;


namespace OBNOZO.Sdk.Model.Apps {
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266289.aspx", Title="View Body Element (DeploymentManifest - SPWebPart)")]
    [XPath("/List/MetaData/Views/View", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebViewDefinition {
        private AppWebCamlViewRoot pagedRowsetField;
        private AppWebToolbarDefinition toolbarField;
        private AppWebCamlQueryRoot queryField;
        private AppWebFieldRefDefinitions viewFieldsField;
        private AppWebCamlBdcMethod methodField;
        private AppWebCamlViewRoot groupByHeaderField;
        private AppWebCamlViewRoot groupByFooterField;
        private AppWebCamlViewRoot viewHeaderField;
        private AppWebCamlViewRoot viewBodyField;
        private AppWebCamlViewRoot viewFooterField;
        private AppWebCamlViewRoot rowLimitExceededField;
        private AppWebCamlViewRoot viewEmptyField;
        private AppWebCamlViewRoot pagedRecurrenceRowsetField;
        private AppWebCamlViewRoot pagedClientCallbackRowsetField;
        private AppWebRowLimitDefinition rowLimitField;
        private AppWebViewStyleReference viewStyleField;
        private AppWebViewDataFieldRefDefinitions viewDataField;
        private AppWebCamlViewRoot xslField;
        private AppWebCamlViewRoot xslLinkField;
        private AppWebTRUEFALSE aggregateViewField;
        private bool aggregateViewFieldSpecified;
        private int baseViewIDField;
        private bool baseViewIDFieldSpecified;
        private AppWebTRUEFALSE defaultViewField;
        private bool defaultViewFieldSpecified;
        private string displayNameField;
        private AppWebTRUEFALSE failIfEmptyField;
        private bool failIfEmptyFieldSpecified;
        private AppWebTRUEFALSE fileDialogField;
        private bool fileDialogFieldSpecified;
        private AppWebTRUEFALSE fPModifiedField;
        private bool fPModifiedFieldSpecified;
        private AppWebTRUEFALSE hiddenField;
        private bool hiddenFieldSpecified;
        private int listField;
        private bool listFieldSpecified;
        private string nameField;
        private string contentTypeIDField;
        private AppWebTRUEFALSE orderedViewField;
        private bool orderedViewFieldSpecified;
        private AppWebTRUEFALSE defaultViewForContentTypeField;
        private bool defaultViewForContentTypeFieldSpecified;
        private AppWebTRUEFALSE includeRootFolderField;
        private bool includeRootFolderFieldSpecified;
        private string pageTypeField;
        private string pathField;
        private AppWebTRUEFALSE readOnlyField;
        private bool readOnlyFieldSpecified;
        private AppWebTRUEFALSE recurrenceRowsetField;
        private bool recurrenceRowsetFieldSpecified;
        private AppWebTRUEFALSE requiresClientIntegrationField;
        private bool requiresClientIntegrationFieldSpecified;
        private int rowLimit1Field;
        private bool rowLimit1FieldSpecified;
        private string scopeField;
        private AppWebTRUEFALSE showHeaderUIField;
        private bool showHeaderUIFieldSpecified;
        private AppWebTRUEFALSE tabularViewField;
        private bool tabularViewFieldSpecified;
        private AppWebTRUEFALSE threadedField;
        private bool threadedFieldSpecified;
        private string typeField;
        private string urlField;
        private int webPartOrderField;
        private bool webPartOrderFieldSpecified;
        private string webPartZoneIDField;
        private AppWebTRUEFALSE freeFormField;
        private bool freeFormFieldSpecified;
        private string imageUrlField;
        private string setupPathField;
        private string moderationTypeField;
        private string toolbarTemplateField;
        private AppWebTRUEFALSE mobileViewField;
        private bool mobileViewFieldSpecified;
        private string mobileUrlField;
        private AppWebTRUEFALSE mobileDefaultViewField;
        private bool mobileDefaultViewFieldSpecified;
        private int mobileItemLimitField;
        private bool mobileItemLimitFieldSpecified;
        private string mobileSimpleViewFieldField;
        private AppWebTRUEFALSE reqAuthField;
        private bool reqAuthFieldSpecified;
        private AppWebViewRegistrationType targetTypeField;
        private bool targetTypeFieldSpecified;
        private string targetIdField;
        private string cssStyleSheetField;
        public AppWebViewDefinition() {
        }
        public AppWebCamlViewRoot PagedRowset {
            get {
                return pagedRowsetField;
            }
            set {
                pagedRowsetField = value;
            }
        }
        public AppWebToolbarDefinition Toolbar {
            get {
                return toolbarField;
            }
            set {
                toolbarField = value;
            }
        }
        public AppWebCamlQueryRoot Query {
            get {
                return queryField;
            }
            set {
                queryField = value;
            }
        }
        public AppWebFieldRefDefinitions ViewFields {
            get {
                return viewFieldsField;
            }
            set {
                viewFieldsField = value;
            }
        }
        public AppWebCamlBdcMethod Method {
            get {
                return methodField;
            }
            set {
                methodField = value;
            }
        }
        public AppWebCamlViewRoot GroupByHeader {
            get {
                return groupByHeaderField;
            }
            set {
                groupByHeaderField = value;
            }
        }
        public AppWebCamlViewRoot GroupByFooter {
            get {
                return groupByFooterField;
            }
            set {
                groupByFooterField = value;
            }
        }
        public AppWebCamlViewRoot ViewHeader {
            get {
                return viewHeaderField;
            }
            set {
                viewHeaderField = value;
            }
        }
        public AppWebCamlViewRoot ViewBody {
            get {
                return viewBodyField;
            }
            set {
                viewBodyField = value;
            }
        }
        public AppWebCamlViewRoot ViewFooter {
            get {
                return viewFooterField;
            }
            set {
                viewFooterField = value;
            }
        }
        public AppWebCamlViewRoot RowLimitExceeded {
            get {
                return rowLimitExceededField;
            }
            set {
                rowLimitExceededField = value;
            }
        }
        public AppWebCamlViewRoot ViewEmpty {
            get {
                return viewEmptyField;
            }
            set {
                viewEmptyField = value;
            }
        }
        public AppWebCamlViewRoot PagedRecurrenceRowset {
            get {
                return pagedRecurrenceRowsetField;
            }
            set {
                pagedRecurrenceRowsetField = value;
            }
        }
        public AppWebCamlViewRoot PagedClientCallbackRowset {
            get {
                return pagedClientCallbackRowsetField;
            }
            set {
                pagedClientCallbackRowsetField = value;
            }
        }
        public AppWebRowLimitDefinition RowLimit {
            get {
                return rowLimitField;
            }
            set {
                rowLimitField = value;
            }
        }
        public AppWebViewStyleReference ViewStyle {
            get {
                return viewStyleField;
            }
            set {
                viewStyleField = value;
            }
        }
        public AppWebViewDataFieldRefDefinitions ViewData {
            get {
                return viewDataField;
            }
            set {
                viewDataField = value;
            }
        }
        public AppWebCamlViewRoot Xsl {
            get {
                return xslField;
            }
            set {
                xslField = value;
            }
        }
        public AppWebCamlViewRoot XslLink {
            get {
                return xslLinkField;
            }
            set {
                xslLinkField = value;
            }
        }
        [XmlAttribute]
        public AppWebTRUEFALSE AggregateView {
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
        public AppWebTRUEFALSE DefaultView {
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
        public AppWebTRUEFALSE FailIfEmpty {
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
        public AppWebTRUEFALSE FileDialog {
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
        public AppWebTRUEFALSE FPModified {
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
        public AppWebTRUEFALSE Hidden {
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
        public AppWebTRUEFALSE OrderedView {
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
        public AppWebTRUEFALSE DefaultViewForContentType {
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
        public AppWebTRUEFALSE IncludeRootFolder {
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
        public AppWebTRUEFALSE ReadOnly {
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
        public AppWebTRUEFALSE RecurrenceRowset {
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
        public AppWebTRUEFALSE RequiresClientIntegration {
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
        public AppWebTRUEFALSE ShowHeaderUI {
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
        public AppWebTRUEFALSE TabularView {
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
        public AppWebTRUEFALSE Threaded {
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
        public AppWebTRUEFALSE FreeForm {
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
        public AppWebTRUEFALSE MobileView {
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
        public AppWebTRUEFALSE MobileDefaultView {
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
        public AppWebTRUEFALSE ReqAuth {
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
        public AppWebViewRegistrationType TargetType {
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
