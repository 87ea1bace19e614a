namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Utilities;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlRootAttribute("Elements", Namespace="http://schemas.microsoft.com/sharepoint/", IsNullable=false)]
    [XPath("/Elements", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ElementDefinitionCollection : ChildItem<ElementManifestReference> {
        
        private object[] itemsField;
        
        private ItemsChoiceType4[] itemsElementNameField;
        
        private string idField;

        protected override void OnBuildUp(System.IServiceProvider serviceProvider) {
            if (this.Items == null) {
                return;
            }

            foreach (var item in this.Items.OfType<IChildItem<ElementManifestReference>>()) {
                item.BuildUp(Parent, serviceProvider);
            }

            foreach (var item in this.Items.OfType<IChildItem<object>>()) {
                item.BuildUp(Parent, serviceProvider);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BdcModel", typeof(BdcModelDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ClientWebPart", typeof(ClientWebPartDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ContentType", typeof(ContentTypeDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ContentTypeBinding", typeof(ContentTypeBindingDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Control", typeof(DelegateControlDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("CustomAction", typeof(CustomActionDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("CustomActionGroup", typeof(CustomActionGroupDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("DocumentConverter", typeof(DocumentConverterDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("EmailTemplate", typeof(EmailTemplateDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("FeatureSiteTemplateAssociation", typeof(FeatureSiteTemplateAssociationDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Field", typeof(FieldDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("GroupMigrator", typeof(GroupMigratorDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("HideCustomAction", typeof(HideCustomActionDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ListInstance", typeof(ListInstanceDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("ListTemplate", typeof(ListTemplateDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Module", typeof(ModuleDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("PropertyBag", typeof(PropertyBagDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Receivers", typeof(ReceiverDefinitionCollection))]
        [System.Xml.Serialization.XmlElementAttribute("UserMigrator", typeof(UserMigratorDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WebPartAdderExtension", typeof(WebPartAdderExtensionDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WebTemplate", typeof(WebTemplateDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("Workflow", typeof(WorkflowDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WorkflowActions", typeof(WorkflowActionsDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WorkflowActions4", typeof(WorkflowActionsDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("WorkflowAssociation", typeof(WorkflowAssociationDefinition))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
    }
}
