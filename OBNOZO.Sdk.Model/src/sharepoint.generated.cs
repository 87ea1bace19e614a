using System.Xml.Serialization;
namespace OBNOZO.Sdk.Model {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefi" +
        "nition/Ribbon", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458443.aspx", Title="Ribbon Element")]
    public class RibbonType {
        
        private TabsType tabsField;
        
        private ContextualTabsType contextualTabsField;
        
        private string cultureField;
        
        private string idField;
        
        private string image32by32GroupPopupDefaultField;
        
        private string image32by32GroupPopupDefaultClassField;
        
        private string image32by32GroupPopupDefaultLeftField;
        
        private string image32by32GroupPopupDefaultTopField;
        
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
        
        private string rootEventCommandField;
        
        private string tabSwitchCommandField;
        
        private string preTabSwitchCommandField;
        
        private string preToggleMinimizedCommandField;
        
        private string scaleCommandField;
        
        private string textDirectionField;
        
        private string toolTipFooterTextField;
        
        private string toolTipFooterImage16by16Field;
        
        private string toolTipFooterImage16by16ClassField;
        
        private string toolTipFooterImage16by16LeftField;
        
        private string toolTipFooterImage16by16TopField;
        
        private string toolTipDisabledCommandImage16by16Field;
        
        private string toolTipDisabledCommandImage16by16ClassField;
        
        private string toolTipDisabledCommandImage16by16LeftField;
        
        private string toolTipDisabledCommandImage16by16TopField;
        
        private string toolTipDisabledCommandDescriptionField;
        
        private string toolTipDisabledCommandTitleField;
        
        private string toolTipDisabledCommandHelpKeyField;
        
        private string toolTipHelpCommandField;
        
        private string toolTipSelectedItemTitlePrefixField;
        
        private string shortcutKeyJumpToRibbon_CtrlField;
        
        private string shortcutKeyJumpToRibbon_AltField;
        
        private string shortcutKeyJumpToRibbon_ShiftField;
        
        private string shortcutKeyJumpToRibbon_AccessKeyField;
        
        private string shortcutKeyJumpToFirstControl_CtrlField;
        
        private string shortcutKeyJumpToFirstControl_AltField;
        
        private string shortcutKeyJumpToFirstControl_ShiftField;
        
        private string shortcutKeyJumpToFirstControl_AccessKeyField;
        
        private string aTContextualTabTextField;
        
        private string aTTabPositionTextField;
        
        private string navigationHelpTextField;
        
        private string preDismissTabPopupCommandField;
        
        private string showContextualGroupCommandField;
        
        public TabsType Tabs {
            get {
                return this.tabsField;
            }
            set {
                this.tabsField = value;
            }
        }
        
        public ContextualTabsType ContextualTabs {
            get {
                return this.contextualTabsField;
            }
            set {
                this.contextualTabsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32GroupPopupDefault {
            get {
                return this.image32by32GroupPopupDefaultField;
            }
            set {
                this.image32by32GroupPopupDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32GroupPopupDefaultClass {
            get {
                return this.image32by32GroupPopupDefaultClassField;
            }
            set {
                this.image32by32GroupPopupDefaultClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32GroupPopupDefaultLeft {
            get {
                return this.image32by32GroupPopupDefaultLeftField;
            }
            set {
                this.image32by32GroupPopupDefaultLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32GroupPopupDefaultTop {
            get {
                return this.image32by32GroupPopupDefaultTopField;
            }
            set {
                this.image32by32GroupPopupDefaultTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrow {
            get {
                return this.imageDownArrowField;
            }
            set {
                this.imageDownArrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrowClass {
            get {
                return this.imageDownArrowClassField;
            }
            set {
                this.imageDownArrowClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowLeft {
            get {
                return this.imageDownArrowLeftField;
            }
            set {
                this.imageDownArrowLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowTop {
            get {
                return this.imageDownArrowTopField;
            }
            set {
                this.imageDownArrowTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrow {
            get {
                return this.imageSideArrowField;
            }
            set {
                this.imageSideArrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrowClass {
            get {
                return this.imageSideArrowClassField;
            }
            set {
                this.imageSideArrowClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowLeft {
            get {
                return this.imageSideArrowLeftField;
            }
            set {
                this.imageSideArrowLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowTop {
            get {
                return this.imageSideArrowTopField;
            }
            set {
                this.imageSideArrowTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrow {
            get {
                return this.imageUpArrowField;
            }
            set {
                this.imageUpArrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrowClass {
            get {
                return this.imageUpArrowClassField;
            }
            set {
                this.imageUpArrowClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowLeft {
            get {
                return this.imageUpArrowLeftField;
            }
            set {
                this.imageUpArrowLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowTop {
            get {
                return this.imageUpArrowTopField;
            }
            set {
                this.imageUpArrowTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RootEventCommand {
            get {
                return this.rootEventCommandField;
            }
            set {
                this.rootEventCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TabSwitchCommand {
            get {
                return this.tabSwitchCommandField;
            }
            set {
                this.tabSwitchCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreTabSwitchCommand {
            get {
                return this.preTabSwitchCommandField;
            }
            set {
                this.preTabSwitchCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreToggleMinimizedCommand {
            get {
                return this.preToggleMinimizedCommandField;
            }
            set {
                this.preToggleMinimizedCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScaleCommand {
            get {
                return this.scaleCommandField;
            }
            set {
                this.scaleCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TextDirection {
            get {
                return this.textDirectionField;
            }
            set {
                this.textDirectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipFooterText {
            get {
                return this.toolTipFooterTextField;
            }
            set {
                this.toolTipFooterTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipFooterImage16by16 {
            get {
                return this.toolTipFooterImage16by16Field;
            }
            set {
                this.toolTipFooterImage16by16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipFooterImage16by16Class {
            get {
                return this.toolTipFooterImage16by16ClassField;
            }
            set {
                this.toolTipFooterImage16by16ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipFooterImage16by16Left {
            get {
                return this.toolTipFooterImage16by16LeftField;
            }
            set {
                this.toolTipFooterImage16by16LeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipFooterImage16by16Top {
            get {
                return this.toolTipFooterImage16by16TopField;
            }
            set {
                this.toolTipFooterImage16by16TopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandImage16by16 {
            get {
                return this.toolTipDisabledCommandImage16by16Field;
            }
            set {
                this.toolTipDisabledCommandImage16by16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandImage16by16Class {
            get {
                return this.toolTipDisabledCommandImage16by16ClassField;
            }
            set {
                this.toolTipDisabledCommandImage16by16ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipDisabledCommandImage16by16Left {
            get {
                return this.toolTipDisabledCommandImage16by16LeftField;
            }
            set {
                this.toolTipDisabledCommandImage16by16LeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipDisabledCommandImage16by16Top {
            get {
                return this.toolTipDisabledCommandImage16by16TopField;
            }
            set {
                this.toolTipDisabledCommandImage16by16TopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandDescription {
            get {
                return this.toolTipDisabledCommandDescriptionField;
            }
            set {
                this.toolTipDisabledCommandDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandTitle {
            get {
                return this.toolTipDisabledCommandTitleField;
            }
            set {
                this.toolTipDisabledCommandTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandHelpKey {
            get {
                return this.toolTipDisabledCommandHelpKeyField;
            }
            set {
                this.toolTipDisabledCommandHelpKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpCommand {
            get {
                return this.toolTipHelpCommandField;
            }
            set {
                this.toolTipHelpCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipSelectedItemTitlePrefix {
            get {
                return this.toolTipSelectedItemTitlePrefixField;
            }
            set {
                this.toolTipSelectedItemTitlePrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_Ctrl {
            get {
                return this.shortcutKeyJumpToRibbon_CtrlField;
            }
            set {
                this.shortcutKeyJumpToRibbon_CtrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_Alt {
            get {
                return this.shortcutKeyJumpToRibbon_AltField;
            }
            set {
                this.shortcutKeyJumpToRibbon_AltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_Shift {
            get {
                return this.shortcutKeyJumpToRibbon_ShiftField;
            }
            set {
                this.shortcutKeyJumpToRibbon_ShiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_AccessKey {
            get {
                return this.shortcutKeyJumpToRibbon_AccessKeyField;
            }
            set {
                this.shortcutKeyJumpToRibbon_AccessKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_Ctrl {
            get {
                return this.shortcutKeyJumpToFirstControl_CtrlField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_CtrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_Alt {
            get {
                return this.shortcutKeyJumpToFirstControl_AltField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_AltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_Shift {
            get {
                return this.shortcutKeyJumpToFirstControl_ShiftField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_ShiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_AccessKey {
            get {
                return this.shortcutKeyJumpToFirstControl_AccessKeyField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_AccessKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ATContextualTabText {
            get {
                return this.aTContextualTabTextField;
            }
            set {
                this.aTContextualTabTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ATTabPositionText {
            get {
                return this.aTTabPositionTextField;
            }
            set {
                this.aTTabPositionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NavigationHelpText {
            get {
                return this.navigationHelpTextField;
            }
            set {
                this.navigationHelpTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreDismissTabPopupCommand {
            get {
                return this.preDismissTabPopupCommandField;
            }
            set {
                this.preDismissTabPopupCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShowContextualGroupCommand {
            get {
                return this.showContextualGroupCommandField;
            }
            set {
                this.showContextualGroupCommandField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefi" +
        "nition/Ribbon/Tabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefi" +
        "nition/Tabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458497.aspx", Title="Tabs Element")]
    public class TabsType {
        
        private TabType[] tabField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("Tab")]
        public TabType[] Tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458435.aspx", Title="CommandUIExtension Element")]
    public class CommandUIExtensionType {
        
        private CommandUIDefinitionType[] commandUIDefinitionsField;
        
        private CommandUIHandlerType[] commandUIHandlersField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CommandUIDefinition", IsNullable=false)]
        public CommandUIDefinitionType[] CommandUIDefinitions {
            get {
                return this.commandUIDefinitionsField;
            }
            set {
                this.commandUIDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CommandUIHandler", IsNullable=false)]
        public CommandUIHandlerType[] CommandUIHandlers {
            get {
                return this.commandUIHandlersField;
            }
            set {
                this.commandUIHandlersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Solution/ActivationDependencies/ActivationDependency", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.ComponentModel.CategoryAttribute("Activation Dependencies")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff512764.aspx")]
    public class SolutionDependencyManifestReference : OBNOZO.Sdk.Model.ChildItem<SolutionDefinition>, OBNOZO.Sdk.Model.IElementSummaryProvider, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider {
        
        private string solutionIdField;
        
        private string solutionNameField;
        
        private string solutionTitleField;
        
        private string solutionUrlField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolutionName {
            get {
                return this.solutionNameField;
            }
            set {
                this.solutionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolutionTitle {
            get {
                return this.solutionTitleField;
            }
            set {
                this.solutionTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolutionUrl {
            get {
                return this.solutionUrlField;
            }
            set {
                this.solutionUrlField = value;
            }
        }
        

        private const string LocationTemplate = @"SharePointRoot\TEMPLATE\{0}";

        /// <summary>
        /// Gets an <see cref="ElementSummary" /> instance summarizing this element.
        /// </summary>
        /// <param name="affectedProperty">The affected property.</param>
        /// <param name="withLineInfo">if set to <c>true</c>, generate ElementSummary with line info.</param>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return new ElementSummary(new ElementSummaryData(this.ParentPackage)
                                          {
                                              Name = !string.IsNullOrEmpty(this.SolutionName) ? this.SolutionName : this.SolutionId,
                                              HiveRelativeFileName = "manifest.xml",
                                              WspRelativeFileName = "manifest.xml",
                                              WspRelativeSourceCodeFilename
                                                  = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                                              Target = affectedProperty,
                                              TempFileName = ManifestFile,
                                          });
        }

        /// <summary>
        /// Gets a list of 'critical' properties of this element, that can be exported for comparison or dependency analysis. Not total set of properties. Usually gets the same list of properties as will appear in the Element Summary Control
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>()
                           {
                               {"ID", SolutionId}, {"SolutionTitle", SolutionTitle}, {"SolutionName", SolutionName}
                           };
            }
        }
        
        [XmlIgnore]
        public string FolderName { get; private set; }
        
        [XmlIgnore]
        public string ManifestFile { get; private set; }
        
        [XmlIgnore]
        public string ManifestLocation { get; private set; }

        /// <summary>
        /// This method is called only once to initialize a cloned object.
        ///             If the object requires parent to be constructed properly, set <see cref="P:OBNOZO.Sdk.Model.ChildItem`1.RequireClonedParentToInitialize" /> to true.
        /// </summary>
        protected override void OnBuildUp(System.IServiceProvider serviceProvider)
        {
            ManifestFile = Parent.ManifestFile;
            ManifestLocation = Parent.ManifestLocation;
            FolderName = OBNOZO.Sdk.Helpers.LongFilenameHelper.GetLastPathEntry(ManifestLocation);
        }

        public string UniqueIdentifier
        {
            get
            {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, "ActivationDependency_From", Parent.SolutionId, "To", SolutionId);
            }
        }

        /// <summary>
        /// Gets a human-readable name of element, used in dependencies (if this is an external item) or somewhere else.
        /// </summary>
        public string ReadableElementName
        {
            get
            {
                if (!string.IsNullOrEmpty(SolutionName))
                    return SolutionName;
                return SolutionId;
            }
        }

        public bool IsSameId(string id)
        {
            if (id == SolutionId) return true;
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583405.aspx", Title="defaultElementType complexType (Action4)")]
    public class defaultElementType {
        
        private ruleDesignerType ruleDesignerField;
        
        public ruleDesignerType RuleDesigner {
            get {
                return this.ruleDesignerField;
            }
            set {
                this.ruleDesignerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff464301.aspx", Title="RibbonTemplates")]
    public class RibbonTemplatesType {
        
        private GroupTemplateType[] groupTemplateField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("GroupTemplate")]
        public GroupTemplateType[] GroupTemplate {
            get {
                return this.groupTemplateField;
            }
            set {
                this.groupTemplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms434726.aspx", Title="Templates Element (Site)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458423.aspx", Title="Templates Element")]
    public class TemplatesType {
        
        private RibbonTemplatesType ribbonTemplatesField;
        
        public RibbonTemplatesType RibbonTemplates {
            get {
                return this.ribbonTemplatesField;
            }
            set {
                this.ribbonTemplatesField = value;
            }
        }
    }
}
