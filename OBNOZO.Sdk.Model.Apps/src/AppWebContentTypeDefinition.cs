namespace OBNOZO.Sdk.Model.Apps
{
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.SPAddins.Extensions;
    using OBNOZO.Sdk.SPAddins.PackageExplorer;
    using OBNOZO.Sdk.Properties;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544268.aspx", Title="ContentType Element (ContentType)")]
    [DescriptionAttribute("ContentType")]
    [CategoryAttribute("ContentTypes")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544268.aspx")]
    [XPath("/List/MetaData/ContentTypes/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [DependencyInformation(CanContainElements=true)]
    public class AppWebContentTypeDefinition : ChildItem<object>, IDependencyInformationProvider, IElementSummaryProvider
    {
        
        private AppWebCTFolderDefinition folderField;
        
        private AppWebCTFieldRefDefinitions fieldRefsField;
        
        private AppWebFormDefinition[] formsField;
        
        private AppWebXmlDocumentDefinition[] xmlDocumentsField;
        
        private AppWebContentTypeDocumentTemplateDefinition documentTemplateField;
        
        private string[] textField;
        
        private string baseTypeField;
        
        private string idField;
        
        private string nameField;
        
        private string groupField;
        
        private string documentTemplate1Field;
        
        private string jSLinkField;
        
        private string resourceFolderField;
        
        private AppWebTRUEFALSE readOnlyField;
        
        private bool readOnlyFieldSpecified;
        
        private AppWebTRUEFALSE hiddenField;
        
        private bool hiddenFieldSpecified;
        
        private AppWebTRUEFALSE inheritsField;
        
        private bool inheritsFieldSpecified;
        
        private string descriptionField;
        
        private AppWebTRUEFALSE sealedField;
        
        private bool sealedFieldSpecified;
        
        private string v2ListTemplateNameField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string featureIdField;
        
        private string progIdField;
        
        private AppWebTRUEFALSE requireClientRenderingOnNewField;
        
        private bool requireClientRenderingOnNewFieldSpecified;
        
        private string newDocumentControlField;
        
        private AppWebTRUEFALSE overwriteField;
        
        private bool overwriteFieldSpecified;
        
        private AppWebTRUEFALSE pushDownChangedResourceFilesOnlyField;
        
        private bool pushDownChangedResourceFilesOnlyFieldSpecified;
        
        public AppWebCTFolderDefinition Folder
        {
            get
            {
                return this.folderField;
            }
            set
            {
                this.folderField = value;
            }
        }
        
        public AppWebCTFieldRefDefinitions FieldRefs
        {
            get
            {
                return this.fieldRefsField;
            }
            set
            {
                this.fieldRefsField = value;
            }
        }
        
        [XmlArrayItemAttribute("Form", IsNullable=false)]
        [XmlArray(IsNullable = true)]
        public AppWebFormDefinition[] Forms
        {
            get
            {
                return this.formsField;
            }
            set
            {
                this.formsField = value;
            }
        }
        
        [XmlArrayItemAttribute("XmlDocument", IsNullable=false)]
        public AppWebXmlDocumentDefinition[] XmlDocuments
        {
            get
            {
                return this.xmlDocumentsField;
            }
            set
            {
                this.xmlDocumentsField = value;
            }
        }
        
        public AppWebContentTypeDocumentTemplateDefinition DocumentTemplate
        {
            get
            {
                return this.documentTemplateField;
            }
            set
            {
                this.documentTemplateField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string BaseType
        {
            get
            {
                return this.baseTypeField;
            }
            set
            {
                this.baseTypeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [LocalizableProperty]
        [XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Group
        {
            get
            {
                return this.groupField;
            }
            set
            {
                this.groupField = value;
            }
        }
        
        [XmlAttributeAttribute("DocumentTemplate")]
        public string DocumentTemplate1
        {
            get
            {
                return this.documentTemplate1Field;
            }
            set
            {
                this.documentTemplate1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string JSLink
        {
            get
            {
                return this.jSLinkField;
            }
            set
            {
                this.jSLinkField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ResourceFolder
        {
            get
            {
                return this.resourceFolderField;
            }
            set
            {
                this.resourceFolderField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE ReadOnly
        {
            get
            {
                return this.readOnlyField;
            }
            set
            {
                this.readOnlyField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ReadOnlySpecified
        {
            get
            {
                return this.readOnlyFieldSpecified;
            }
            set
            {
                this.readOnlyFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE Hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool HiddenSpecified
        {
            get
            {
                return this.hiddenFieldSpecified;
            }
            set
            {
                this.hiddenFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE Inherits
        {
            get
            {
                return this.inheritsField;
            }
            set
            {
                this.inheritsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool InheritsSpecified
        {
            get
            {
                return this.inheritsFieldSpecified;
            }
            set
            {
                this.inheritsFieldSpecified = value;
            }
        }
        
        [LocalizablePropertyAttribute()]
        [XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE Sealed
        {
            get
            {
                return this.sealedField;
            }
            set
            {
                this.sealedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SealedSpecified
        {
            get
            {
                return this.sealedFieldSpecified;
            }
            set
            {
                this.sealedFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V2ListTemplateName
        {
            get
            {
                return this.v2ListTemplateNameField;
            }
            set
            {
                this.v2ListTemplateNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public long Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool VersionSpecified
        {
            get
            {
                return this.versionFieldSpecified;
            }
            set
            {
                this.versionFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string FeatureId
        {
            get
            {
                return this.featureIdField;
            }
            set
            {
                this.featureIdField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ProgId
        {
            get
            {
                return this.progIdField;
            }
            set
            {
                this.progIdField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE RequireClientRenderingOnNew
        {
            get
            {
                return this.requireClientRenderingOnNewField;
            }
            set
            {
                this.requireClientRenderingOnNewField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RequireClientRenderingOnNewSpecified
        {
            get
            {
                return this.requireClientRenderingOnNewFieldSpecified;
            }
            set
            {
                this.requireClientRenderingOnNewFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string NewDocumentControl
        {
            get
            {
                return this.newDocumentControlField;
            }
            set
            {
                this.newDocumentControlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE Overwrite
        {
            get
            {
                return this.overwriteField;
            }
            set
            {
                this.overwriteField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool OverwriteSpecified
        {
            get
            {
                return this.overwriteFieldSpecified;
            }
            set
            {
                this.overwriteFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE PushDownChangedResourceFilesOnly
        {
            get
            {
                return this.pushDownChangedResourceFilesOnlyField;
            }
            set
            {
                this.pushDownChangedResourceFilesOnlyField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PushDownChangedResourceFilesOnlySpecified
        {
            get
            {
                return this.pushDownChangedResourceFilesOnlyFieldSpecified;
            }
            set
            {
                this.pushDownChangedResourceFilesOnlyFieldSpecified = value;
            }
        }

        /// <summary>
        /// Obtients le summary donneé.
        /// </summary>
        /// <param name="affectedProperty">le nom de la propriété.</param>
        /// <param name="withLineInfo">Indique si l'on autorise l'assignation du numero de ligne.</param>
        /// <returns>Un summary pour un element.</returns>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = false)
        {
            var xpath = this.GetXPath();

            if (Parent is AppWebListDefinition)
            {
                var parentAppWeb = (Parent as AppWebListDefinition).GetSummary(affectedProperty, withLineInfo);
                var lineInfoParent = withLineInfo ? Location.Find(parentAppWeb.TempFileName, xpath, affectedProperty, null) : new NulloXmlElementInfo();

                parentAppWeb.LineNumber = lineInfoParent.LineNumber;
                parentAppWeb.LinePosition = lineInfoParent.LinePosition;
                return parentAppWeb;
            }
            else if (Parent is AppWebElementManifestReference)
            {
                var parent = (Parent as AppWebElementManifestReference);
                var summary = new ElementSummaryData(this.ParentPackage)
                {
                    Name = Name,
                    WspRelativeFileName = parent.ElementFileName,
                    WspRelativeSourceCodeFilename = parent.ElementFile.Substring(base.ParentApplication.AnalysisLocation.Length + 1),
                    HiveRelativeFileName = parent.HiveRelativeFileName
                };

                summary.LineInfo = withLineInfo ? Location.Find(parent.ElementFile, xpath, affectedProperty, null) : new NulloXmlElementInfo();
                summary.TempFileName = parent.ElementFile;
                return new ElementSummary(summary);
            }
            else
            {
                return Parent.GetSummary(affectedProperty, withLineInfo);
            }
        }

        /// <summary>
        /// Calcul le chemin xpath de l'element.
        /// </summary>
        /// <returns>Le chemin Xpath.</returns>
        public string GetXPath()
        {
            if (Parent is AppWebListDefinition)
            {
                return string.Format("//*[local-name()='ContentType' and @ID='{0}']", this.ID);
            }
            else
            {
                return string.Format("//*[local-name()='ContentType' and @ID='{0}']", this.ID);
            }
        }

        /// <summary>
        /// Traite la construction de l'objet que l'on personnalise une fois deserialisé.
        /// </summary>
        /// <param name="serviceProvider">Le service parent.</param>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);

            if (this.FieldRefs != null &&
                this.FieldRefs.Items != null)
            {
                for (int i = 0; i < this.FieldRefs.ItemsElementName.Length; i++)
                {
                    if (this.FieldRefs.ItemsElementName[i] == AppWebItemsChoiceType1.FieldRef)
                    {
                        var fieldRef = new AppWebFieldRefInCTDefinition();
                        (this.FieldRefs.Items[i] as AppWebCTFieldRefDefinition).BuildUp(this, serviceProvider);
                        CopyObjectValueTo(this.FieldRefs.Items[i] as AppWebCTFieldRefDefinition, fieldRef);
                        fieldRef.BuildUp(this, serviceProvider);
                        this.FieldRefs.Items[i] = fieldRef;

                    }
                    else if (this.FieldRefs.ItemsElementName[i] == AppWebItemsChoiceType1.RemoveFieldRef)
                    {
                        var fieldRef = new AppWebRemoveFieldRefDefinition();
                        (this.FieldRefs.Items[i] as AppWebCTFieldRefDefinition).BuildUp(this, serviceProvider);
                        CopyObjectValueTo(this.FieldRefs.Items[i] as AppWebCTFieldRefDefinition, fieldRef);
                        fieldRef.BuildUp(this, serviceProvider);
                        this.FieldRefs.Items[i] = fieldRef;
                    }
                    else if (this.FieldRefs.ItemsElementName[i] == AppWebItemsChoiceType1.FieldRef)
                    {
                        (this.FieldRefs.Items[i] as AppWebCTFieldRefDefinition).BuildUp(this, serviceProvider);
                    }
                }
            }
        }

        /// <summary>
        /// Copie la value d'un objet à partir d'un autre objet.
        /// </summary>
        /// <param name="from">L'objet origine.</param>
        /// <param name="to">L'objet cible.</param>
        private void CopyObjectValueTo(AppWebCTFieldRefDefinition from, AppWebCTFieldRefDefinition to)
        {
            // copy value
            PropertyInfo[] props = from.GetType().GetProperties();

            foreach (PropertyInfo prop in props)
            {
                try
                {
                    object value = prop.GetValue(from, null);
                    var typeSetProp = to.GetType().GetProperty(prop.Name);
                    if (typeSetProp.CanWrite)
                    {
                        typeSetProp.SetValue(to, value, null);
                    }
                }
                catch
                {
                }
            }
        }

        [XmlIgnoreAttribute()]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { Resources.Title_Description, this.LocalizedDescription },
                    { Resources.Title_Group, this.LocalizedGroup },
                    { Resources.Title_Hidden, this.HiddenSpecified ?  this.Hidden.ToBoolean().ToString() : PackageViewer.TextNotSpecified }
                };

            }
        }

        [XmlIgnoreAttribute()]
        public string LocalizedName
        {
            get
            {
                return this.GetResourceString(this.Name, this.Name, true);
            }
        }

        [XmlIgnoreAttribute()]
        public string LocalizedDescription
        {
            get
            {
                return this.GetResourceString(this.Description, this.Description, true);
            }
        }

        [XmlIgnoreAttribute()]
        public string LocalizedGroup
        {
            get
            {
                return this.GetResourceString(this.Group, this.Group, true);
            }
        }

        /// <summary>
        /// Obtient une valeur d'un Identifiant unique pour l'objet.
        /// </summary>
        /// <value>L'identifiant unique de l'objet.</value>
        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ID, this.Name);
            }
        }

        /// <summary>
        /// Obtient l'élément de nom lisible.
        /// </summary>
        /// <value>
        /// l'element de nom lisible.
        /// </value>
        public string ReadableElementName
        {
            get
            {
                return this.LocalizedName;
            }
        }

        /// <summary>
        /// Indique si le contenu type un comporte l'id passé en paramètre.
        /// </summary>
        /// <param name="id">L'id du content type</param>
        /// <returns>Vrai si l'id correspond.</returns>
        public bool IsSameId(string id)
        {
            if (this.ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Obtient le nom du parent.
        /// </summary>
        /// <returns>Le nom du parent.</returns>
        public string GetParentReadableElementName()
        {
            if (this.Parent is AppWebElementManifestReference)
            {
                return (this.Parent as AppWebElementManifestReference).Parent.ReadableElementName;
            }
            else if (this.Parent is AppWebListDefinition)
            {
                return (this.Parent as AppWebListDefinition).ReadableElementName;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Obtient le type de l'élément parent.
        /// </summary>
        /// <returns>Renvoi le type de l'élément parent.</returns>
        public string GetParentTypeName()
        {
            if (this.Parent is AppWebElementManifestReference)
            {
                return "Sharepoint app";
            }
            else if (this.Parent is AppWebListDefinition)
            {
                return "List";
            }
            else
            {
                return string.Empty;
            }
        }
    }
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb263667.aspx", Title="DocumentTemplate Element (DeploymentManifest)")]
    [XPath("/Elements/ContentType/DocumentTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/List/MetaData/ContentTypes/ContentType/DocumentTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/DocumentTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebContentTypeDocumentTemplateDefinition {
        
        private string targetNameField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string TargetName
        {
            get
            {
                return this.targetNameField;
            }
            set
            {
                this.targetNameField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543767.aspx", Title="ContentTypeRef Element (List)")]
    [XPath("/List/MetaData/ContentTypes/ContentTypeRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentTypeRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebContentTypeReference {
        
        private AppWebFolderReference folderField;
        
        private string idField;
        
        public AppWebFolderReference Folder
        {
            get
            {
                return this.folderField;
            }
            set
            {
                this.folderField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544130.aspx", Title="ContentTypes Element (List)")]
    [XPath("/List/MetaData/ContentTypes", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebContentTypeReferences {
        
        private object[] itemsField;

        public AppWebContentTypeReferences() {
        }
        
        [XmlElementAttribute("ContentType", typeof(AppWebContentTypeDefinition))]
        [XmlElementAttribute("ContentTypeRef", typeof(AppWebContentTypeReference))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458415.aspx", Title="ContextualGroup Element")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebContextualGroupType {
        
        private AppWebTabType[] tabField;
        
        private AppWebContextualColorType colorField;
        
        private bool colorFieldSpecified;
        
        private string commandField;
        
        private string contextualGroupIdField;
        
        private string idField;
        
        private string sequenceField;
        
        private string titleField;

        public AppWebContextualGroupType() {
        }
        
        [XmlElementAttribute("Tab")]
        public AppWebTabType[] Tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public AppWebContextualColorType Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ColorSpecified {
            get {
                return this.colorFieldSpecified;
            }
            set {
                this.colorFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ContextualGroupId {
            get {
                return this.contextualGroupIdField;
            }
            set {
                this.contextualGroupIdField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458371.aspx", Title="ContextualTabs Element")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebContextualTabsType {
        
        private AppWebContextualGroupType[] contextualGroupField;
        
        private string idField;

        public AppWebContextualTabsType() {
        }
        
        [XmlElementAttribute("ContextualGroup")]
        public AppWebContextualGroupType[] ContextualGroup {
            get {
                return this.contextualGroupField;
            }
            set {
                this.contextualGroupField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff464312.aspx", Title="ControlRef Element")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupTemplate/Layout/Section/Row/ControlRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupTemplate/Layout/Section/Row/Strip/ControlRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebControlRefType {
        
        private AppWebDisplayModeType displayModeField;
        
        private bool displayModeFieldSpecified;
        
        private string templateAliasField;

        public AppWebControlRefType() {
        }
        
        [XmlAttributeAttribute()]
        public AppWebDisplayModeType DisplayMode {
            get {
                return this.displayModeField;
            }
            set {
                this.displayModeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DisplayModeSpecified {
            get {
                return this.displayModeFieldSpecified;
            }
            set {
                this.displayModeFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TemplateAlias {
            get {
                return this.templateAliasField;
            }
            set {
                this.templateAliasField = value;
            }
        }
    }
}
