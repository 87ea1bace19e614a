namespace OBNOZO.Sdk.Model {
    
    /// <summary>Element names of the choice that ElementDefinitionCollection holds in its Items.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        BdcModel,
        ClientWebPart,
        ContentType,
        ContentTypeBinding,
        Control,
        CustomAction,
        CustomActionGroup,
        DocumentConverter,
        EmailTemplate,
        FeatureSiteTemplateAssociation,
        Field,
        GroupMigrator,
        HideCustomAction,
        ListInstance,
        ListTemplate,
        Module,
        PropertyBag,
        Receivers,
        UserMigrator,
        WebPartAdderExtension,
        WebTemplate,
        Workflow,
        WorkflowActions,
        WorkflowActions4,
        WorkflowAssociation,
    }
}
