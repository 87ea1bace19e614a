namespace OBNOZO.Sdk.Model.Apps {
    using System.Linq;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458462.aspx", Title="DropDown Element")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public partial class AppWebDropDownType {
        
        private AppWebMenuType menuField;
        
        private string altArrowField;
        
        private string altField;
        
        private bool cacheMenuVersionsField;
        
        private string commandField;
        
        private string commandMenuOpenField;
        
        private string commandMenuCloseField;
        
        private string commandPreviewField;
        
        private string commandPreviewRevertField;
        
        private string initialItemField;
        
        private string idField;
        
        private bool populateDynamicallyField;
        
        private string populateQueryCommandField;
        
        private bool populateOnlyOnceField;
        
        private string queryCommandField;
        
        private string sequenceField;
        
        private string templateAliasField;
        
        private string toolTipImage32by32Field;
        
        private string toolTipImage32by32ClassField;

        private string toolTipImage32by32LeftField;
        
        private string toolTipImage32by32TopField;
        
        private string toolTipTitleField;
        
        private string toolTipDescriptionField;
        
        private string toolTipHelpKeyWordField;
        
        private string toolTipShortcutKeyField;
        
        private string toolTipSelectedItemTitleField;
        
        private string widthField;
        
        private AppWebDisplayModeType selectedItemDisplayModeField;
        
        private bool selectedItemDisplayModeFieldSpecified;
        
        public AppWebDropDownType() {
            this.cacheMenuVersionsField = false;
            this.populateDynamicallyField = false;
            this.populateOnlyOnceField = false;
        }
        
        /// <remarks/>
        public AppWebMenuType Menu {
            get {
                return this.menuField;
            }
            set {
                this.menuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AltArrow {
            get {
                return this.altArrowField;
            }
            set {
                this.altArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CacheMenuVersions {
            get {
                return this.cacheMenuVersionsField;
            }
            set {
                this.cacheMenuVersionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandMenuOpen {
            get {
                return this.commandMenuOpenField;
            }
            set {
                this.commandMenuOpenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandMenuClose {
            get {
                return this.commandMenuCloseField;
            }
            set {
                this.commandMenuCloseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandPreview {
            get {
                return this.commandPreviewField;
            }
            set {
                this.commandPreviewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandPreviewRevert {
            get {
                return this.commandPreviewRevertField;
            }
            set {
                this.commandPreviewRevertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InitialItem {
            get {
                return this.initialItemField;
            }
            set {
                this.initialItemField = value;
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PopulateDynamically {
            get {
                return this.populateDynamicallyField;
            }
            set {
                this.populateDynamicallyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PopulateQueryCommand {
            get {
                return this.populateQueryCommandField;
            }
            set {
                this.populateQueryCommandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PopulateOnlyOnce {
            get {
                return this.populateOnlyOnceField;
            }
            set {
                this.populateOnlyOnceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QueryCommand {
            get {
                return this.queryCommandField;
            }
            set {
                this.queryCommandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateAlias {
            get {
                return this.templateAliasField;
            }
            set {
                this.templateAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32 {
            get {
                return this.toolTipImage32by32Field;
            }
            set {
                this.toolTipImage32by32Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Class {
            get {
                return this.toolTipImage32by32ClassField;
            }
            set {
                this.toolTipImage32by32ClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Left {
            get {
                return this.toolTipImage32by32LeftField;
            }
            set {
                this.toolTipImage32by32LeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Top {
            get {
                return this.toolTipImage32by32TopField;
            }
            set {
                this.toolTipImage32by32TopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipTitle {
            get {
                return this.toolTipTitleField;
            }
            set {
                this.toolTipTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDescription {
            get {
                return this.toolTipDescriptionField;
            }
            set {
                this.toolTipDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpKeyWord {
            get {
                return this.toolTipHelpKeyWordField;
            }
            set {
                this.toolTipHelpKeyWordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipShortcutKey {
            get {
                return this.toolTipShortcutKeyField;
            }
            set {
                this.toolTipShortcutKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipSelectedItemTitle {
            get {
                return this.toolTipSelectedItemTitleField;
            }
            set {
                this.toolTipSelectedItemTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebDisplayModeType SelectedItemDisplayMode {
            get {
                return this.selectedItemDisplayModeField;
            }
            set {
                this.selectedItemDisplayModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectedItemDisplayModeSpecified {
            get {
                return this.selectedItemDisplayModeFieldSpecified;
            }
            set {
                this.selectedItemDisplayModeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPath("/Elements", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997131.aspx", Title="Elements element (AppHostWebFeatures)")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.Xml.Serialization.XmlRootAttribute("Elements", Namespace="http://schemas.microsoft.com/sharepoint/AppWeb", IsNullable=false)]
    public partial class AppWebElementDefinitionCollection : ChildItem<AppWebElementManifestReference> {
        
        private object[] itemsField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BdcModel", typeof(AppWebBdcModelDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ClientWebPart", typeof(AppWebClientWebPartDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ContentType", typeof(AppWebContentTypeDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ContentTypeBinding", typeof(AppWebContentTypeBindingDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("CustomAction", typeof(AppWebCustomActionDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Field", typeof(AppWebFieldDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ListInstance", typeof(AppWebListInstanceDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ListTemplate", typeof(AppWebListTemplateDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Module", typeof(AppWebModuleDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("PropertyBag", typeof(AppWebPropertyBagDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Receivers", typeof(AppWebReceiverDefinitionCollection))]
        [System.Xml.Serialization.XmlElementAttribute("Workflow", typeof(AppWebWorkflowDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WorkflowAssociation", typeof(AppWebWorkflowAssociationDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WebTemplate", typeof(AppWebWebTemplateDefinition))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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

        protected override void OnBuildUp(System.IServiceProvider serviceProvider) {
            if (Items == null) return;

            foreach (var child in Items.OfType<IChildItem<AppWebElementManifestReference>>()) {
                child.BuildUp(Parent, serviceProvider);
            }
            foreach (var child in Items.OfType<IChildItem<object>>()) {
                child.BuildUp(Parent, serviceProvider);
            }
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.CategoryAttribute("ElementFiles")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements=true, OmitElementInTree=false)]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543225.aspx")]
    [System.ComponentModel.DescriptionAttribute("ElementFile")]
    public partial class AppWebElementFile : AppWebElementManifestReference {
        public AppWebElementFile() {
        }
    }
    
    /// <remarks/>
    public abstract partial class AppWebElementManifestChild : ChildItem<AppWebElementManifestReference>, IElementSummaryProvider {
        
        private string elementsFileField;
        
        private string elementsFileNameField;
        
        private string hiveRelativeFileNameField;

        public abstract ElementSummary GetSummary(string affectedProperty, bool withLineInfo);

        protected AppWebElementManifestChild() {
            SetElementsFileName(string.Empty);
            SetElementsFile(string.Empty);
            SetHiveRelativeFileName(string.Empty);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ElementsFile {
            get {
                return this.elementsFileField;
            }
        }

        private void SetElementsFile(string value) {
            this.elementsFileField = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ElementsFileName {
            get {
                return this.elementsFileNameField;
            }
        }

        private void SetElementsFileName(string value) {
            this.elementsFileNameField = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HiveRelativeFileName {
            get {
                return this.hiveRelativeFileNameField;
            }
        }

        private void SetHiveRelativeFileName(string value) {
            this.hiveRelativeFileNameField = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [OBNOZO.Sdk.Utilities.DoNotIterateAttribute()]
        public AppWebFeatureDefinition ParentFeature {
            get {
                return this.Parent.Parent;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual string ReadableElementName {
            get {
                return this.ElementsFileName;
            }
        }

        protected ElementSummary BuildSummary(string name, string xPathExpression, string affectedProperty, bool withLineInfo) {
            var summaryData = new ElementSummaryData(ParentPackage) {
                Name = name,
                WspRelativeFileName = this.ElementsFileName,
                WspRelativeSourceCodeFilename = (ElementsFile.Substring(ParentApplication.AnalysisLocation.Length + 1)),
                HiveRelativeFileName = HiveRelativeFileName,
                LineInfo = withLineInfo ? OBNOZO.Sdk.Engine.Location.Find(ElementsFile, xPathExpression, affectedProperty, null) : new OBNOZO.Sdk.Engine.NulloXmlElementInfo(),
                TempFileName = ElementsFile
            };
            return new ElementSummary(summaryData);
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider) {
            SetElementsFileName(Parent.ElementFileName);
            SetElementsFile(Parent.ElementFile);
            SetHiveRelativeFileName(Parent.HiveRelativeFileName);
        }
    }
}
