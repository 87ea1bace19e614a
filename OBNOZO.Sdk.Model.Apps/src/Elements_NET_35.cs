namespace OBNOZO.Sdk.Model.Apps
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Module/File/NavBarPage", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Modules/Module/File/NavBarPage", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Modules/Module/File/NavBarPage", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms441593.aspx", Title="NavBarPage Element (Site - Module)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms466580.aspx", Title="NavBarPage Element (Module)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebNavBarPageDefinition {
        
        private string[] textField;
        
        private string positionField;
        
        private int idField;

        private bool idFieldSpecified;

        private string nameField;
        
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
        public string Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff464295.aspx", Title="OverflowArea Element")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupTemplate/Layout/Section/Row/" +
        "OverflowArea", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebOverflowAreaType {
        
        private AppWebDisplayModeType displayModeField;

        private bool displayModeFieldSpecified;
        
        private string templateAliasField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebDisplayModeType DisplayMode {
            get {
                return this.displayModeField;
            }
            set {
                this.displayModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayModeSpecified {
            get {
                return this.displayModeFieldSpecified;
            }
            set {
                this.displayModeFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff464309.aspx", Title="OverflowSection Element")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupTemplate/Layout/" +
        "OverflowSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebOverflowSectionType {
        
        private AppWebDisplayModeType displayModeField;

        private bool displayModeFieldSpecified;

        private bool dividerAfterField;

        private bool dividerAfterFieldSpecified;

        private bool dividerBeforeField;

        private bool dividerBeforeFieldSpecified;
        
        private string templateAliasField;

        private AppWebSectionTypeType typeField;

        private bool typeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebDisplayModeType DisplayMode {
            get {
                return this.displayModeField;
            }
            set {
                this.displayModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayModeSpecified {
            get {
                return this.displayModeFieldSpecified;
            }
            set {
                this.displayModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DividerAfter {
            get {
                return this.dividerAfterField;
            }
            set {
                this.dividerAfterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DividerAfterSpecified {
            get {
                return this.dividerAfterFieldSpecified;
            }
            set {
                this.dividerAfterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DividerBefore {
            get {
                return this.dividerBeforeField;
            }
            set {
                this.dividerBeforeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DividerBeforeSpecified {
            get {
                return this.dividerBeforeFieldSpecified;
            }
            set {
                this.dividerBeforeFieldSpecified = value;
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
        public AppWebSectionTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/gg491706.aspx", Title="PropertyBag Element (Property Bag)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/PropertyBag", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/gg491706.aspx")]
    [System.ComponentModel.Category("PropertyBags")]
    [System.ComponentModel.Description("PropertyBag")]
    public class AppWebPropertyBagDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider
    {
        
        private AppWebPropertyValueAttributeDefinition[] propertyField;
        
        private string itemIndexField;
        
        private string urlField;

        private AppWebPropertyBagParentTypeDefinition parentTypeField;

        private AppWebTRUEFALSE rootWebOnlyField;

        private bool rootWebOnlyFieldSpecified;
        
        private string hyperlinkBaseUrlField;

        private AppWebTRUEFALSE alwaysCreateFolderField;

        private bool alwaysCreateFolderFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public AppWebPropertyValueAttributeDefinition[] Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemIndex {
            get {
                return this.itemIndexField;
            }
            set {
                this.itemIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebPropertyBagParentTypeDefinition ParentType {
            get {
                return this.parentTypeField;
            }
            set {
                this.parentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HyperlinkBaseUrl {
            get {
                return this.hyperlinkBaseUrlField;
            }
            set {
                this.hyperlinkBaseUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE AlwaysCreateFolder {
            get {
                return this.alwaysCreateFolderField;
            }
            set {
                this.alwaysCreateFolderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlwaysCreateFolderSpecified {
            get {
                return this.alwaysCreateFolderFieldSpecified;
            }
            set {
                this.alwaysCreateFolderFieldSpecified = value;
            }
        }

        #region Manually added implementation

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return BuildSummary(Url, string.Format("Url : {0}", Url), affectedProperty, withLineInfo);
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<string, string> { 
                    { "Url", Url }, 
                    { "Parent Type", ParentType.ToString() }, 
                    { "Root Web Only", RootWebOnly.ToString() }
                };
            }
        }

        #region IDependencyInformationProvider Members

        public string UniqueIdentifier
        {
            get { return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Url, ParentType.ToString()); }
        }

        public string ReadableElementName
        {
            get { return HelperFunctions.ReturnPropertyWhichIsNotNull(Url, ParentType.ToString()); }
        }

        public bool IsSameId(string id)
        {
            if (Url == id)
                return true;

            return false;
        }
        #endregion

        #endregion
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/Customization/ArrayOfProperty/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData/Fields/Field/Customization/ArrayOfProperty/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title="Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebPropertyDefinition {
        
        private System.Xml.XmlNode[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.Xml.Serialization.XmlTextAttribute()]
        public System.Xml.XmlNode[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ListInstance/DataSource/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/PropertyBag/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Module/File/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Modules/Module/File/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Modules/Module/File/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title="Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebPropertyValueAttributeDefinition {
        
        private string nameField;
        
        private string valueField;

        private AppWebPropertyBagType typeField;

        private bool typeFieldSpecified;
        
        private string value1Field;
        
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
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebPropertyBagType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value1 {
            get {
                return this.value1Field;
            }
            set {
                this.value1Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458424.aspx", Title="QAT Element")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebQATType {
        
        private AppWebControlsType controlsField;
        
        private string cultureField;
        
        private string idField;
        
        private string imageDownArrowField;
        
        private string imageDownArrowClassField;
        
        private string imageDownArrowLeftField;
        
        private string imageDownArrowTopField;
        
        private string imageSideArrowField;
        
        private string imageSideArrowClassField;
        
        private string imageSideArrowLeftField;
        
        private string imageSideArrowTopField;
        
        private string imageUpArrowField;
        
        private string imageUpArrowClassField;
        
        private string imageUpArrowLeftField;
        
        private string imageUpArrowTopField;
        
        /// <remarks/>
        public AppWebControlsType Controls {
            get {
                return this.controlsField;
            }
            set {
                this.controlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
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
        public string ImageDownArrow {
            get {
                return this.imageDownArrowField;
            }
            set {
                this.imageDownArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrowClass {
            get {
                return this.imageDownArrowClassField;
            }
            set {
                this.imageDownArrowClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowLeft {
            get {
                return this.imageDownArrowLeftField;
            }
            set {
                this.imageDownArrowLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowTop {
            get {
                return this.imageDownArrowTopField;
            }
            set {
                this.imageDownArrowTopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrow {
            get {
                return this.imageSideArrowField;
            }
            set {
                this.imageSideArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrowClass {
            get {
                return this.imageSideArrowClassField;
            }
            set {
                this.imageSideArrowClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowLeft {
            get {
                return this.imageSideArrowLeftField;
            }
            set {
                this.imageSideArrowLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowTop {
            get {
                return this.imageSideArrowTopField;
            }
            set {
                this.imageSideArrowTopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrow {
            get {
                return this.imageUpArrowField;
            }
            set {
                this.imageUpArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrowClass {
            get {
                return this.imageUpArrowClassField;
            }
            set {
                this.imageUpArrowClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowLeft {
            get {
                return this.imageUpArrowLeftField;
            }
            set {
                this.imageUpArrowLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowTop {
            get {
                return this.imageUpArrowTopField;
            }
            set {
                this.imageUpArrowTopField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms448772.aspx", Title="Column2 Element (View)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebQueryColumnDefinition : AppWebLookupColumnDefinition {
        
        private string[] textField;
        
        private string defaultField;
        
        private string formatField;
        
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
        public string Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms429081.aspx", Title="GetVar Element (View)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebQueryGetVarDefinition {
        
        private AppWebTRUEFALSE hTMLEncodeField;

        private bool hTMLEncodeFieldSpecified;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE HTMLEncode {
            get {
                return this.hTMLEncodeField;
            }
            set {
                this.hTMLEncodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HTMLEncodeSpecified {
            get {
                return this.hTMLEncodeFieldSpecified;
            }
            set {
                this.hTMLEncodeFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms467378.aspx", Title="OrderBy Element (Query)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebOrderByDefinition {
        
        private AppWebFieldRefDefinition[] fieldRefField;
        
        private string[] textField;
        
        private AppWebTRUEFALSE useIndexForOrderByField;

        private bool useIndexForOrderByFieldSpecified;

        private AppWebTRUEFALSE overrideField;

        private bool overrideFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldRef")]
        public AppWebFieldRefDefinition[] FieldRef {
            get {
                return this.fieldRefField;
            }
            set {
                this.fieldRefField = value;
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
        public AppWebTRUEFALSE UseIndexForOrderBy {
            get {
                return this.useIndexForOrderByField;
            }
            set {
                this.useIndexForOrderByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseIndexForOrderBySpecified {
            get {
                return this.useIndexForOrderByFieldSpecified;
            }
            set {
                this.useIndexForOrderByFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Override {
            get {
                return this.overrideField;
            }
            set {
                this.overrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverrideSpecified {
            get {
                return this.overrideFieldSpecified;
            }
            set {
                this.overrideFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms415143.aspx", Title="ProjectProperty Element (View)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebProjectPropertyDefinition : AppWebHtmlRenderingElement {
        
        private string selectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Select {
            get {
                return this.selectField;
            }
            set {
                this.selectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Receivers/Receiver", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472893.aspx", Title="Receiver Element (Event)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472893.aspx")]
    [System.ComponentModel.Category("Receivers")]
    [System.ComponentModel.Description("Receiver")]
    public class AppWebReceiverDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private string nameField;
        
        private AppWebEventReceiverSynchronization synchronizationField;
        
        private bool synchronizationFieldSpecified;
        
        private AppWebEventReceiverType typeField;
        
        private bool typeFieldSpecified;
        
        private string sequenceNumberField;
        
        private string urlField;
        
        private string assemblyField;
        
        private string classField;
        
        private string dataField;
        
        private string filterField;
        
        private string solutionIdField;
        
        private string sourceIdField;
        
        private string sourceTypeField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public AppWebEventReceiverSynchronization Synchronization {
            get {
                return this.synchronizationField;
            }
            set {
                this.synchronizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SynchronizationSpecified {
            get {
                return this.synchronizationFieldSpecified;
            }
            set {
                this.synchronizationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AppWebEventReceiverType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        public string Assembly {
            get {
                return this.assemblyField;
            }
            set {
                this.assemblyField = value;
            }
        }
        
        /// <remarks/>
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        /// <remarks/>
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        /// <remarks/>
        public string SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }
        
        /// <remarks/>
        public string SourceId {
            get {
                return this.sourceIdField;
            }
            set {
                this.sourceIdField = value;
            }
        }
        
        /// <remarks/>
        public string SourceType {
            get {
                return this.sourceTypeField;
            }
            set {
                this.sourceTypeField = value;
            }
        }

        #region Manually added implementation

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return BuildSummary(Name, string.Format("Type : {0}", Type), affectedProperty, withLineInfo);
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<string, string> { 
                    { "Name", Name }
                };
            }
        }

        public string UniqueIdentifier
        {
            get
            {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Name, Assembly);
            }
        }

        public string ReadableElementName
        {
            get
            {
                return Name;
            }
        }

        public bool IsSameId(string id)
        {
            if (id == Name)
                return true;

            return false;
        }
        #endregion

    }
}
