namespace OBNOZO.Sdk.Model.Apps {
    using System;
    using OBNOZO.Sdk.Utilities;
    using System.Collections.Generic;
    using OBNOZO.Sdk.SPAddins.Extensions;
    using OBNOZO.Sdk.Model.Extensions;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebSharedFieldDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebSharedFieldReference))]
    [System.ComponentModel.DescriptionAttribute("Field")]
    [System.ComponentModel.CategoryAttribute("Fields")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa979575.aspx")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266224.aspx", Title="Field Element (DeploymentManifest - FieldDataCollection)")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData/Fields/Field", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class AppWebFieldDefinition : ChildItem<object>, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private AppWebFieldRefDefinitions fieldRefsField;
        
        private AppWebCamlViewRoot displayPatternField;
        
        private AppWebCamlViewRoot displayBidiPatternField;
        
        private AppWebCHOICEDEFINITIONS cHOICESField;
        
        private AppWebMAPPINGDEFINITION[] mAPPINGSField;
        
        private string defaultField;
        
        private string formulaField;
        
        private string formulaDisplayNamesField;
        
        private string defaultFormulaField;
        
        private AppWebValidationDefinition validationField;
        
        private AppWebCustomizationDefinition customizationField;
        
        private string[] textField;
        
        private string aggregationField;
        
        private AppWebTRUEFALSE allowDeletionField;
        
        private bool allowDeletionFieldSpecified;
        
        private AppWebTRUEFALSE allowDuplicateValuesField;
        
        private bool allowDuplicateValuesFieldSpecified;
        
        private AppWebTRUEFALSE allowHyperlinkField;
        
        private bool allowHyperlinkFieldSpecified;
        
        private AppWebTRUEFALSE allowMultiVoteField;
        
        private bool allowMultiVoteFieldSpecified;
        
        private AppWebTRUEFALSE appendOnlyField;
        
        private bool appendOnlyFieldSpecified;
        
        private string authoringInfoField;
        
        private string baseTypeField;
        
        private int calTypeField;
        
        private bool calTypeFieldSpecified;
        
        private AppWebTRUEFALSE canToggleHiddenField;
        
        private bool canToggleHiddenFieldSpecified;
        
        private string classInfoField;
        
        private string colNameField;
        
        private string colName2Field;
        
        private AppWebTRUEFALSE commasField;
        
        private bool commasFieldSpecified;
        
        private string customization1Field;
        
        private AppWebTRUEFALSE defaultListFieldField;
        
        private bool defaultListFieldFieldSpecified;
        
        private int decimalsField;
        
        private bool decimalsFieldSpecified;
        
        private string descriptionField;
        
        private string dirField;
        
        private string directionField;
        
        private string displayImageField;
        
        private string displayNameField;
        
        private string displayNameSrcFieldField;
        
        private int displaySizeField;
        
        private bool displaySizeFieldSpecified;
        
        private string divField;
        
        private AppWebTRUEFALSE listItemMenuField;
        
        private bool listItemMenuFieldSpecified;
        
        private AppWebListItemMenuType listItemMenuAllowedField;
        
        private bool listItemMenuAllowedFieldSpecified;
        
        private AppWebTRUEFALSE enableLookupField;
        
        private bool enableLookupFieldSpecified;
        
        private AppWebTRUEFALSE enforceUniqueValuesField;
        
        private bool enforceUniqueValuesFieldSpecified;
        
        private string exceptionImageField;
        
        private string fieldRefField;
        
        private AppWebTRUEFALSE fillInChoiceField;
        
        private bool fillInChoiceFieldSpecified;
        
        private AppWebTRUEFALSE filterableField;
        
        private bool filterableFieldSpecified;
        
        private AppWebTRUEFALSE filterableNoRecurrenceField;
        
        private bool filterableNoRecurrenceFieldSpecified;
        
        private string forcedDisplayField;
        
        private AppWebTRUEFALSE forcePromoteDemoteField;
        
        private bool forcePromoteDemoteFieldSpecified;
        
        private AppWebDisplayFormat formatField;
        
        private bool formatFieldSpecified;
        
        private AppWebFriendlyDisplayFormatType friendlyDisplayFormatField;
        
        private bool friendlyDisplayFormatFieldSpecified;
        
        private AppWebTRUEFALSE fromBaseTypeField;
        
        private bool fromBaseTypeFieldSpecified;
        
        private string headerImageField;
        
        private int heightField;
        
        private bool heightFieldSpecified;
        
        private AppWebTRUEFALSE hiddenField;
        
        private bool hiddenFieldSpecified;
        
        private string hTMLEncodeField;
        
        private string idField;
        
        private AppWebIMEMode iMEModeField;
        
        private bool iMEModeFieldSpecified;
        
        private AppWebTRUEFALSE indexedField;
        
        private bool indexedFieldSpecified;
        
        private AppWebTRUEFALSE isolateStylesField;
        
        private bool isolateStylesFieldSpecified;
        
        private AppWebTRUEFALSE isRelationshipField;
        
        private bool isRelationshipFieldSpecified;
        
        private string joinColNameField;
        
        private AppWebJoinType joinTypeField;
        
        private bool joinTypeFieldSpecified;
        
        private string jSLinkField;
        
        private string lCIDField;
        
        private AppWebTRUEFALSE linkToItemField;
        
        private bool linkToItemFieldSpecified;
        
        private AppWebListItemMenuType linkToItemAllowedField;
        
        private bool linkToItemAllowedFieldSpecified;
        
        private string listField;
        
        private float maxField;
        
        private bool maxFieldSpecified;
        
        private string minField;
        
        private AppWebTRUEFALSE multField;
        
        private bool multFieldSpecified;
        
        private string nameField;
        
        private string negativeFormatField;
        
        private string nodeField;
        
        private AppWebTRUEFALSE noEditFormBreakField;
        
        private bool noEditFormBreakFieldSpecified;
        
        private int numLinesField;
        
        private bool numLinesFieldSpecified;
        
        private AppWebTRUEFALSE percentageField;
        
        private bool percentageFieldSpecified;
        
        private string pIAttributeField;
        
        private string pITargetField;
        
        private string primaryPIAttributeField;
        
        private string primaryPITargetField;
        
        private AppWebTRUEFALSE presenceField;
        
        private bool presenceFieldSpecified;
        
        private AppWebTRUEFALSE primaryKeyField;
        
        private bool primaryKeyFieldSpecified;
        
        private AppWebTRUEFALSE readOnlyField;
        
        private bool readOnlyFieldSpecified;
        
        private AppWebTRUEFALSE readOnlyEnforcedField;
        
        private bool readOnlyEnforcedFieldSpecified;
        
        private AppWebDeleteBehaviorType relationshipDeleteBehaviorField;
        
        private bool relationshipDeleteBehaviorFieldSpecified;
        
        private AppWebTRUEFALSE renderXMLUsingPatternField;
        
        private bool renderXMLUsingPatternFieldSpecified;
        
        private AppWebTRUEFALSE requiredField;
        
        private bool requiredFieldSpecified;
        
        private AppWebTRUEFALSE restrictedModeField;
        
        private bool restrictedModeFieldSpecified;
        
        private string resultTypeField;
        
        private string richTextModeField;
        
        private AppWebTRUEFALSE richTextField;
        
        private bool richTextFieldSpecified;
        
        private AppWebTRUEFALSE sealedField;
        
        private bool sealedFieldSpecified;
        
        private AppWebTRUEFALSE seperateLineField;
        
        private bool seperateLineFieldSpecified;
        
        private string setAsField;
        
        private AppWebTRUEFALSE showAddressBookButtonField;
        
        private bool showAddressBookButtonFieldSpecified;
        
        private AppWebTRUEFALSE showAlwaysField;
        
        private bool showAlwaysFieldSpecified;
        
        private string showFieldField;
        
        private AppWebTRUEFALSE showInDisplayFormField;
        
        private bool showInDisplayFormFieldSpecified;
        
        private AppWebTRUEFALSE showInEditFormField;
        
        private bool showInEditFormFieldSpecified;
        
        private AppWebTRUEFALSE showInFileDlgField;
        
        private bool showInFileDlgFieldSpecified;
        
        private AppWebTRUEFALSE showInListSettingsField;
        
        private bool showInListSettingsFieldSpecified;
        
        private AppWebTRUEFALSE showInNewFormField;
        
        private bool showInNewFormFieldSpecified;
        
        private AppWebTRUEFALSE showInViewFormsField;
        
        private bool showInViewFormsFieldSpecified;
        
        private AppWebTRUEFALSE sortableField;
        
        private bool sortableFieldSpecified;
        
        private string storageTZField;
        
        private string stripWSField;
        
        private AppWebTRUEFALSE suppressNameDisplayField;
        
        private bool suppressNameDisplayFieldSpecified;
        
        private AppWebTRUEFALSE textOnlyField;
        
        private bool textOnlyFieldSpecified;
        
        private string titleField;
        
        private string typeField;
        
        private string uniqueIdField;
        
        private AppWebTRUEFALSE unlimitedLengthInDocumentLibraryField;
        
        private bool unlimitedLengthInDocumentLibraryFieldSpecified;
        
        private AppWebTRUEFALSE uRLEncodeField;
        
        private bool uRLEncodeFieldSpecified;
        
        private AppWebTRUEFALSE uRLEncodeAsURLField;
        
        private bool uRLEncodeAsURLFieldSpecified;
        
        private string versionField;
        
        private AppWebTRUEFALSE viewableField;
        
        private bool viewableFieldSpecified;
        
        private AppWebTRUEFALSE wikiLinkingField;
        
        private bool wikiLinkingFieldSpecified;
        
        private int widthField;
        
        private bool widthFieldSpecified;
        
        private string webIdField;
        
        private string xNameField;
        
        private string idField1;
        
        private string groupField;
        
        private int maxLengthField;
        
        private bool maxLengthFieldSpecified;
        
        private string sourceIDField;
        
        private string staticNameField;
        
        private int joinRowOrdinalField;
        
        private bool joinRowOrdinalFieldSpecified;
        
        private int rowOrdinalField;
        
        private bool rowOrdinalFieldSpecified;
        
        private AppWebTRUEFALSE showInVersionHistoryField;
        
        private bool showInVersionHistoryFieldSpecified;
        
        private AppWebTRUEFALSE prependIdField;
        
        private bool prependIdFieldSpecified;
        
        private AppWebTRUEFALSE displaceOnUpgradeField;
        
        private bool displaceOnUpgradeFieldSpecified;
        
        private string userSelectionModeField;
        
        private int userSelectionScopeField;
        
        private bool userSelectionScopeFieldSpecified;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public AppWebFieldRefDefinitions FieldRefs {
            get {
                return this.fieldRefsField;
            }
            set {
                this.fieldRefsField = value;
            }
        }
        
        /// <remarks/>
        public AppWebCamlViewRoot DisplayPattern {
            get {
                return this.displayPatternField;
            }
            set {
                this.displayPatternField = value;
            }
        }
        
        /// <remarks/>
        public AppWebCamlViewRoot DisplayBidiPattern {
            get {
                return this.displayBidiPatternField;
            }
            set {
                this.displayBidiPatternField = value;
            }
        }
        
        /// <remarks/>
        public AppWebCHOICEDEFINITIONS CHOICES {
            get {
                return this.cHOICESField;
            }
            set {
                this.cHOICESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MAPPING", IsNullable=false)]
        public AppWebMAPPINGDEFINITION[] MAPPINGS {
            get {
                return this.mAPPINGSField;
            }
            set {
                this.mAPPINGSField = value;
            }
        }
        
        /// <remarks/>
        public string Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        public string Formula {
            get {
                return this.formulaField;
            }
            set {
                this.formulaField = value;
            }
        }
        
        /// <remarks/>
        public string FormulaDisplayNames {
            get {
                return this.formulaDisplayNamesField;
            }
            set {
                this.formulaDisplayNamesField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultFormula {
            get {
                return this.defaultFormulaField;
            }
            set {
                this.defaultFormulaField = value;
            }
        }
        
        /// <remarks/>
        public AppWebValidationDefinition Validation {
            get {
                return this.validationField;
            }
            set {
                this.validationField = value;
            }
        }
        
        /// <remarks/>
        public AppWebCustomizationDefinition Customization {
            get {
                return this.customizationField;
            }
            set {
                this.customizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Aggregation {
            get {
                return this.aggregationField;
            }
            set {
                this.aggregationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AllowDeletion {
            get {
                return this.allowDeletionField;
            }
            set {
                this.allowDeletionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowDeletionSpecified {
            get {
                return this.allowDeletionFieldSpecified;
            }
            set {
                this.allowDeletionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AllowDuplicateValues {
            get {
                return this.allowDuplicateValuesField;
            }
            set {
                this.allowDuplicateValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowDuplicateValuesSpecified {
            get {
                return this.allowDuplicateValuesFieldSpecified;
            }
            set {
                this.allowDuplicateValuesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AllowHyperlink {
            get {
                return this.allowHyperlinkField;
            }
            set {
                this.allowHyperlinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowHyperlinkSpecified {
            get {
                return this.allowHyperlinkFieldSpecified;
            }
            set {
                this.allowHyperlinkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AllowMultiVote {
            get {
                return this.allowMultiVoteField;
            }
            set {
                this.allowMultiVoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowMultiVoteSpecified {
            get {
                return this.allowMultiVoteFieldSpecified;
            }
            set {
                this.allowMultiVoteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AppendOnly {
            get {
                return this.appendOnlyField;
            }
            set {
                this.appendOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AppendOnlySpecified {
            get {
                return this.appendOnlyFieldSpecified;
            }
            set {
                this.appendOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AuthoringInfo {
            get {
                return this.authoringInfoField;
            }
            set {
                this.authoringInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CalType {
            get {
                return this.calTypeField;
            }
            set {
                this.calTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalTypeSpecified {
            get {
                return this.calTypeFieldSpecified;
            }
            set {
                this.calTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE CanToggleHidden {
            get {
                return this.canToggleHiddenField;
            }
            set {
                this.canToggleHiddenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanToggleHiddenSpecified {
            get {
                return this.canToggleHiddenFieldSpecified;
            }
            set {
                this.canToggleHiddenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClassInfo {
            get {
                return this.classInfoField;
            }
            set {
                this.classInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ColName {
            get {
                return this.colNameField;
            }
            set {
                this.colNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ColName2 {
            get {
                return this.colName2Field;
            }
            set {
                this.colName2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Commas {
            get {
                return this.commasField;
            }
            set {
                this.commasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommasSpecified {
            get {
                return this.commasFieldSpecified;
            }
            set {
                this.commasFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Customization")]
        public string Customization1 {
            get {
                return this.customization1Field;
            }
            set {
                this.customization1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE DefaultListField {
            get {
                return this.defaultListFieldField;
            }
            set {
                this.defaultListFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultListFieldSpecified {
            get {
                return this.defaultListFieldFieldSpecified;
            }
            set {
                this.defaultListFieldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Decimals {
            get {
                return this.decimalsField;
            }
            set {
                this.decimalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalsSpecified {
            get {
                return this.decimalsFieldSpecified;
            }
            set {
                this.decimalsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [OBNOZO.Sdk.Attributes.LocalizableProperty]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Dir {
            get {
                return this.dirField;
            }
            set {
                this.dirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayImage {
            get {
                return this.displayImageField;
            }
            set {
                this.displayImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [OBNOZO.Sdk.Attributes.LocalizableProperty]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayNameSrcField {
            get {
                return this.displayNameSrcFieldField;
            }
            set {
                this.displayNameSrcFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DisplaySize {
            get {
                return this.displaySizeField;
            }
            set {
                this.displaySizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplaySizeSpecified {
            get {
                return this.displaySizeFieldSpecified;
            }
            set {
                this.displaySizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Div {
            get {
                return this.divField;
            }
            set {
                this.divField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ListItemMenu {
            get {
                return this.listItemMenuField;
            }
            set {
                this.listItemMenuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListItemMenuSpecified {
            get {
                return this.listItemMenuFieldSpecified;
            }
            set {
                this.listItemMenuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebListItemMenuType ListItemMenuAllowed {
            get {
                return this.listItemMenuAllowedField;
            }
            set {
                this.listItemMenuAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListItemMenuAllowedSpecified {
            get {
                return this.listItemMenuAllowedFieldSpecified;
            }
            set {
                this.listItemMenuAllowedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableLookup {
            get {
                return this.enableLookupField;
            }
            set {
                this.enableLookupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableLookupSpecified {
            get {
                return this.enableLookupFieldSpecified;
            }
            set {
                this.enableLookupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnforceUniqueValues {
            get {
                return this.enforceUniqueValuesField;
            }
            set {
                this.enforceUniqueValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnforceUniqueValuesSpecified {
            get {
                return this.enforceUniqueValuesFieldSpecified;
            }
            set {
                this.enforceUniqueValuesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExceptionImage {
            get {
                return this.exceptionImageField;
            }
            set {
                this.exceptionImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldRef {
            get {
                return this.fieldRefField;
            }
            set {
                this.fieldRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE FillInChoice {
            get {
                return this.fillInChoiceField;
            }
            set {
                this.fillInChoiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FillInChoiceSpecified {
            get {
                return this.fillInChoiceFieldSpecified;
            }
            set {
                this.fillInChoiceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Filterable {
            get {
                return this.filterableField;
            }
            set {
                this.filterableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterableSpecified {
            get {
                return this.filterableFieldSpecified;
            }
            set {
                this.filterableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE FilterableNoRecurrence {
            get {
                return this.filterableNoRecurrenceField;
            }
            set {
                this.filterableNoRecurrenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterableNoRecurrenceSpecified {
            get {
                return this.filterableNoRecurrenceFieldSpecified;
            }
            set {
                this.filterableNoRecurrenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForcedDisplay {
            get {
                return this.forcedDisplayField;
            }
            set {
                this.forcedDisplayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ForcePromoteDemote {
            get {
                return this.forcePromoteDemoteField;
            }
            set {
                this.forcePromoteDemoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForcePromoteDemoteSpecified {
            get {
                return this.forcePromoteDemoteFieldSpecified;
            }
            set {
                this.forcePromoteDemoteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebDisplayFormat Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatSpecified {
            get {
                return this.formatFieldSpecified;
            }
            set {
                this.formatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebFriendlyDisplayFormatType FriendlyDisplayFormat {
            get {
                return this.friendlyDisplayFormatField;
            }
            set {
                this.friendlyDisplayFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FriendlyDisplayFormatSpecified {
            get {
                return this.friendlyDisplayFormatFieldSpecified;
            }
            set {
                this.friendlyDisplayFormatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE FromBaseType {
            get {
                return this.fromBaseTypeField;
            }
            set {
                this.fromBaseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromBaseTypeSpecified {
            get {
                return this.fromBaseTypeFieldSpecified;
            }
            set {
                this.fromBaseTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HeaderImage {
            get {
                return this.headerImageField;
            }
            set {
                this.headerImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HiddenSpecified {
            get {
                return this.hiddenFieldSpecified;
            }
            set {
                this.hiddenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HTMLEncode {
            get {
                return this.hTMLEncodeField;
            }
            set {
                this.hTMLEncodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebIMEMode IMEMode {
            get {
                return this.iMEModeField;
            }
            set {
                this.iMEModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IMEModeSpecified {
            get {
                return this.iMEModeFieldSpecified;
            }
            set {
                this.iMEModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Indexed {
            get {
                return this.indexedField;
            }
            set {
                this.indexedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexedSpecified {
            get {
                return this.indexedFieldSpecified;
            }
            set {
                this.indexedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE IsolateStyles {
            get {
                return this.isolateStylesField;
            }
            set {
                this.isolateStylesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsolateStylesSpecified {
            get {
                return this.isolateStylesFieldSpecified;
            }
            set {
                this.isolateStylesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE IsRelationship {
            get {
                return this.isRelationshipField;
            }
            set {
                this.isRelationshipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRelationshipSpecified {
            get {
                return this.isRelationshipFieldSpecified;
            }
            set {
                this.isRelationshipFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JoinColName {
            get {
                return this.joinColNameField;
            }
            set {
                this.joinColNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebJoinType JoinType {
            get {
                return this.joinTypeField;
            }
            set {
                this.joinTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JoinTypeSpecified {
            get {
                return this.joinTypeFieldSpecified;
            }
            set {
                this.joinTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JSLink {
            get {
                return this.jSLinkField;
            }
            set {
                this.jSLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LCID {
            get {
                return this.lCIDField;
            }
            set {
                this.lCIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE LinkToItem {
            get {
                return this.linkToItemField;
            }
            set {
                this.linkToItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkToItemSpecified {
            get {
                return this.linkToItemFieldSpecified;
            }
            set {
                this.linkToItemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebListItemMenuType LinkToItemAllowed {
            get {
                return this.linkToItemAllowedField;
            }
            set {
                this.linkToItemAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkToItemAllowedSpecified {
            get {
                return this.linkToItemAllowedFieldSpecified;
            }
            set {
                this.linkToItemAllowedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string List {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxSpecified {
            get {
                return this.maxFieldSpecified;
            }
            set {
                this.maxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Mult {
            get {
                return this.multField;
            }
            set {
                this.multField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultSpecified {
            get {
                return this.multFieldSpecified;
            }
            set {
                this.multFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NegativeFormat {
            get {
                return this.negativeFormatField;
            }
            set {
                this.negativeFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Node {
            get {
                return this.nodeField;
            }
            set {
                this.nodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE NoEditFormBreak {
            get {
                return this.noEditFormBreakField;
            }
            set {
                this.noEditFormBreakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoEditFormBreakSpecified {
            get {
                return this.noEditFormBreakFieldSpecified;
            }
            set {
                this.noEditFormBreakFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumLines {
            get {
                return this.numLinesField;
            }
            set {
                this.numLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumLinesSpecified {
            get {
                return this.numLinesFieldSpecified;
            }
            set {
                this.numLinesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Percentage {
            get {
                return this.percentageField;
            }
            set {
                this.percentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PercentageSpecified {
            get {
                return this.percentageFieldSpecified;
            }
            set {
                this.percentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PIAttribute {
            get {
                return this.pIAttributeField;
            }
            set {
                this.pIAttributeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PITarget {
            get {
                return this.pITargetField;
            }
            set {
                this.pITargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimaryPIAttribute {
            get {
                return this.primaryPIAttributeField;
            }
            set {
                this.primaryPIAttributeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimaryPITarget {
            get {
                return this.primaryPITargetField;
            }
            set {
                this.primaryPITargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Presence {
            get {
                return this.presenceField;
            }
            set {
                this.presenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PresenceSpecified {
            get {
                return this.presenceFieldSpecified;
            }
            set {
                this.presenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE PrimaryKey {
            get {
                return this.primaryKeyField;
            }
            set {
                this.primaryKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryKeySpecified {
            get {
                return this.primaryKeyFieldSpecified;
            }
            set {
                this.primaryKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReadOnlySpecified {
            get {
                return this.readOnlyFieldSpecified;
            }
            set {
                this.readOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ReadOnlyEnforced {
            get {
                return this.readOnlyEnforcedField;
            }
            set {
                this.readOnlyEnforcedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReadOnlyEnforcedSpecified {
            get {
                return this.readOnlyEnforcedFieldSpecified;
            }
            set {
                this.readOnlyEnforcedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebDeleteBehaviorType RelationshipDeleteBehavior {
            get {
                return this.relationshipDeleteBehaviorField;
            }
            set {
                this.relationshipDeleteBehaviorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelationshipDeleteBehaviorSpecified {
            get {
                return this.relationshipDeleteBehaviorFieldSpecified;
            }
            set {
                this.relationshipDeleteBehaviorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RenderXMLUsingPattern {
            get {
                return this.renderXMLUsingPatternField;
            }
            set {
                this.renderXMLUsingPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RenderXMLUsingPatternSpecified {
            get {
                return this.renderXMLUsingPatternFieldSpecified;
            }
            set {
                this.renderXMLUsingPatternFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequiredSpecified {
            get {
                return this.requiredFieldSpecified;
            }
            set {
                this.requiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RestrictedMode {
            get {
                return this.restrictedModeField;
            }
            set {
                this.restrictedModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestrictedModeSpecified {
            get {
                return this.restrictedModeFieldSpecified;
            }
            set {
                this.restrictedModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResultType {
            get {
                return this.resultTypeField;
            }
            set {
                this.resultTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RichTextMode {
            get {
                return this.richTextModeField;
            }
            set {
                this.richTextModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RichText {
            get {
                return this.richTextField;
            }
            set {
                this.richTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RichTextSpecified {
            get {
                return this.richTextFieldSpecified;
            }
            set {
                this.richTextFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Sealed {
            get {
                return this.sealedField;
            }
            set {
                this.sealedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SealedSpecified {
            get {
                return this.sealedFieldSpecified;
            }
            set {
                this.sealedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE SeperateLine {
            get {
                return this.seperateLineField;
            }
            set {
                this.seperateLineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeperateLineSpecified {
            get {
                return this.seperateLineFieldSpecified;
            }
            set {
                this.seperateLineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SetAs {
            get {
                return this.setAsField;
            }
            set {
                this.setAsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowAddressBookButton {
            get {
                return this.showAddressBookButtonField;
            }
            set {
                this.showAddressBookButtonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowAddressBookButtonSpecified {
            get {
                return this.showAddressBookButtonFieldSpecified;
            }
            set {
                this.showAddressBookButtonFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowAlways {
            get {
                return this.showAlwaysField;
            }
            set {
                this.showAlwaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowAlwaysSpecified {
            get {
                return this.showAlwaysFieldSpecified;
            }
            set {
                this.showAlwaysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShowField {
            get {
                return this.showFieldField;
            }
            set {
                this.showFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInDisplayForm {
            get {
                return this.showInDisplayFormField;
            }
            set {
                this.showInDisplayFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInDisplayFormSpecified {
            get {
                return this.showInDisplayFormFieldSpecified;
            }
            set {
                this.showInDisplayFormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInEditForm {
            get {
                return this.showInEditFormField;
            }
            set {
                this.showInEditFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInEditFormSpecified {
            get {
                return this.showInEditFormFieldSpecified;
            }
            set {
                this.showInEditFormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInFileDlg {
            get {
                return this.showInFileDlgField;
            }
            set {
                this.showInFileDlgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInFileDlgSpecified {
            get {
                return this.showInFileDlgFieldSpecified;
            }
            set {
                this.showInFileDlgFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInListSettings {
            get {
                return this.showInListSettingsField;
            }
            set {
                this.showInListSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInListSettingsSpecified {
            get {
                return this.showInListSettingsFieldSpecified;
            }
            set {
                this.showInListSettingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInNewForm {
            get {
                return this.showInNewFormField;
            }
            set {
                this.showInNewFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInNewFormSpecified {
            get {
                return this.showInNewFormFieldSpecified;
            }
            set {
                this.showInNewFormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInViewForms {
            get {
                return this.showInViewFormsField;
            }
            set {
                this.showInViewFormsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInViewFormsSpecified {
            get {
                return this.showInViewFormsFieldSpecified;
            }
            set {
                this.showInViewFormsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Sortable {
            get {
                return this.sortableField;
            }
            set {
                this.sortableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SortableSpecified {
            get {
                return this.sortableFieldSpecified;
            }
            set {
                this.sortableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StorageTZ {
            get {
                return this.storageTZField;
            }
            set {
                this.storageTZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StripWS {
            get {
                return this.stripWSField;
            }
            set {
                this.stripWSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE SuppressNameDisplay {
            get {
                return this.suppressNameDisplayField;
            }
            set {
                this.suppressNameDisplayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuppressNameDisplaySpecified {
            get {
                return this.suppressNameDisplayFieldSpecified;
            }
            set {
                this.suppressNameDisplayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE TextOnly {
            get {
                return this.textOnlyField;
            }
            set {
                this.textOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextOnlySpecified {
            get {
                return this.textOnlyFieldSpecified;
            }
            set {
                this.textOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE UnlimitedLengthInDocumentLibrary {
            get {
                return this.unlimitedLengthInDocumentLibraryField;
            }
            set {
                this.unlimitedLengthInDocumentLibraryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnlimitedLengthInDocumentLibrarySpecified {
            get {
                return this.unlimitedLengthInDocumentLibraryFieldSpecified;
            }
            set {
                this.unlimitedLengthInDocumentLibraryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncode {
            get {
                return this.uRLEncodeField;
            }
            set {
                this.uRLEncodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool URLEncodeSpecified {
            get {
                return this.uRLEncodeFieldSpecified;
            }
            set {
                this.uRLEncodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncodeAsURL {
            get {
                return this.uRLEncodeAsURLField;
            }
            set {
                this.uRLEncodeAsURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool URLEncodeAsURLSpecified {
            get {
                return this.uRLEncodeAsURLFieldSpecified;
            }
            set {
                this.uRLEncodeAsURLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Viewable {
            get {
                return this.viewableField;
            }
            set {
                this.viewableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewableSpecified {
            get {
                return this.viewableFieldSpecified;
            }
            set {
                this.viewableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE WikiLinking {
            get {
                return this.wikiLinkingField;
            }
            set {
                this.wikiLinkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WikiLinkingSpecified {
            get {
                return this.wikiLinkingFieldSpecified;
            }
            set {
                this.wikiLinkingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebId {
            get {
                return this.webIdField;
            }
            set {
                this.webIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string XName {
            get {
                return this.xNameField;
            }
            set {
                this.xNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField1;
            }
            set {
                this.idField1 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxLength {
            get {
                return this.maxLengthField;
            }
            set {
                this.maxLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxLengthSpecified {
            get {
                return this.maxLengthFieldSpecified;
            }
            set {
                this.maxLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SourceID {
            get {
                return this.sourceIDField;
            }
            set {
                this.sourceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StaticName {
            get {
                return this.staticNameField;
            }
            set {
                this.staticNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int JoinRowOrdinal {
            get {
                return this.joinRowOrdinalField;
            }
            set {
                this.joinRowOrdinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JoinRowOrdinalSpecified {
            get {
                return this.joinRowOrdinalFieldSpecified;
            }
            set {
                this.joinRowOrdinalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RowOrdinal {
            get {
                return this.rowOrdinalField;
            }
            set {
                this.rowOrdinalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RowOrdinalSpecified {
            get {
                return this.rowOrdinalFieldSpecified;
            }
            set {
                this.rowOrdinalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInVersionHistory {
            get {
                return this.showInVersionHistoryField;
            }
            set {
                this.showInVersionHistoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInVersionHistorySpecified {
            get {
                return this.showInVersionHistoryFieldSpecified;
            }
            set {
                this.showInVersionHistoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE PrependId {
            get {
                return this.prependIdField;
            }
            set {
                this.prependIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrependIdSpecified {
            get {
                return this.prependIdFieldSpecified;
            }
            set {
                this.prependIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE DisplaceOnUpgrade {
            get {
                return this.displaceOnUpgradeField;
            }
            set {
                this.displaceOnUpgradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplaceOnUpgradeSpecified {
            get {
                return this.displaceOnUpgradeFieldSpecified;
            }
            set {
                this.displaceOnUpgradeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserSelectionMode {
            get {
                return this.userSelectionModeField;
            }
            set {
                this.userSelectionModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserSelectionScope {
            get {
                return this.userSelectionScopeField;
            }
            set {
                this.userSelectionScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserSelectionScopeSpecified {
            get {
                return this.userSelectionScopeFieldSpecified;
            }
            set {
                this.userSelectionScopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        #region IElementSummaryProvider Members

        /// <summary>
        /// Gets an ElementSummary for this instance.
        /// </summary>
        /// <returns>An ElementSummary.</returns>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            if (Parent is AppWebListDefinition)
            {
                var summary = (Parent as AppWebListDefinition).GetSummary(affectedProperty, withLineInfo);
                var xmlinfo = !withLineInfo ? new Engine.NulloXmlElementInfo() : Engine.Location.Find(summary.TempFileName, GetXPath(), affectedProperty);
                summary.LineNumber = xmlinfo.LineNumber;
                summary.LinePosition = xmlinfo.LinePosition;
                return summary;
            }

            if (Parent is AppWebElementManifestReference)
            {
                AppWebElementManifestReference AppWebElementManifestFile = Parent as AppWebElementManifestReference;
                var summaryData = new ElementSummaryData(ParentPackage)
                {
                    Name = Name,
                    WspRelativeFileName = AppWebElementManifestFile.ElementFileName,
                    WspRelativeSourceCodeFilename = AppWebElementManifestFile.ElementFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                    HiveRelativeFileName = AppWebElementManifestFile.HiveRelativeFileName,
                    LineInfo = !withLineInfo ? new Engine.NulloXmlElementInfo() : Engine.Location.Find(AppWebElementManifestFile.ElementFile, GetXPath(), affectedProperty),
                    TempFileName = AppWebElementManifestFile.ElementFile
                };

                return new ElementSummary(summaryData);
            }

            return Parent.GetSummary(affectedProperty, withLineInfo);
        }

        /// <summary>
        /// Returns an XPath that will lead the user to this element. Never null.
        /// </summary>
        public string GetXPath()
        {
            string filter = string.Format(@"@ID='{0}'", this.ID);
            if (!string.IsNullOrEmpty(this.Name))
                filter = string.Format(@"@ID='{0}' and @Name='{1}'", this.ID, this.Name);

            if (this.Parent is AppWebListDefinition)
                return @"/List/MetaData/Fields/Field[" + filter + "]";

            return @"/Project/BaseTypes/BaseType/MetaData/Fields/Field[" + filter + "]";
        }
        #endregion   

        [System.Xml.Serialization.XmlIgnore]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>() 
                {
                    { "DisplayName", this.LocalizedDisplayName },
                    { "Description", this.LocalizedDescription },                    
                    { "Group", this.LocalizedGroup },                    
                    { "Type", this.Type },
                    { "Hidden", this.HiddenSpecified ? this.Hidden.ToBoolean().ToString() : "N/A"}
                };
            }
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);
            if (this.FieldRefs != null)
            {
                this.FieldRefs.FieldRef.Each(t => t.BuildUp(this, serviceProvider));
            }
        }

        #region customize Xml definitions
        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedDisplayName
        {
            get
            {
                return GetResourceString(DisplayName, DisplayName, true);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedDescription
        {
            get
            {
                return GetResourceString(Description, Description, true);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedGroup
        {
            get
            {
                return GetResourceString(Group, Group, true);
            }
        }
        #endregion
        #region IDependencyInformationProvider Members

        [System.Xml.Serialization.XmlIgnore]
        public string UniqueIdentifier
        {
            get
            {
                string mark = "@";
                if (this.Parent is AppWebElementManifestReference)
                {
                    mark += "::" + (this.Parent as AppWebElementManifestReference).UniqueIdentifier;
                }
                else if (this.Parent is AppWebListDefinition)
                {
                    mark += "::" + (this.Parent as AppWebListDefinition).UniqueIdentifier;
                }
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, mark, ID, Name, Group);
            }
        }
        #endregion
        [System.Xml.Serialization.XmlIgnore]
        public string ReadableElementName
        {
            get
            {
                return Name ?? ID;
            }                
        }

        /// <summary>
        /// 同时兼容GUID形式和显式标识符形式的判断
        /// </summary>
        public bool IsSameId(string id)
        {
            id = id.Replace("{", string.Empty);
            id = id.Replace("}", string.Empty);

            id = "{" + id + "}";

            if (this.Parent is AppWebListDefinition)
            {
                return false;
            }
            else if (this.ID.Equals(id, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public string GetParentReadableElementName()
        {
            if (Parent is AppWebElementManifestReference)
            {
                return (Parent as AppWebElementManifestReference).Parent.ReadableElementName;
            }
            else if (Parent is AppWebListDefinition)
            {
                return (Parent as AppWebListDefinition).ReadableElementName;
            }
            return string.Empty;
        }

        public string GetParentTypeName()
        {
            if (Parent is AppWebElementManifestReference)
            {
                return ComponentTypes.ContentType;
            }
            else if (Parent is AppWebListDefinition)
            {
                return ComponentTypes.ListDefinition;
            }
            return string.Empty;
        }
    }
}
