namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public enum AppWebEventReceiverType {
        
        /// <remarks/>
        ItemAdding,
        
        /// <remarks/>
        ItemUpdating,
        
        /// <remarks/>
        ItemDeleting,
        
        /// <remarks/>
        ItemCheckingIn,
        
        /// <remarks/>
        ItemCheckingOut,
        
        /// <remarks/>
        ItemUncheckingOut,
        
        /// <remarks/>
        ItemAttachmentAdding,
        
        /// <remarks/>
        ItemAttachmentDeleting,
        
        /// <remarks/>
        ItemFileMoving,
        
        /// <remarks/>
        ItemVersionDeleting,
        
        /// <remarks/>
        FieldAdding,
        
        /// <remarks/>
        FieldUpdating,
        
        /// <remarks/>
        FieldDeleting,
        
        /// <remarks/>
        ListAdding,
        
        /// <remarks/>
        ListDeleting,
        
        /// <remarks/>
        SiteDeleting,
        
        /// <remarks/>
        WebDeleting,
        
        /// <remarks/>
        WebMoving,
        
        /// <remarks/>
        WebAdding,
        
        /// <remarks/>
        GroupAdding,
        
        /// <remarks/>
        GroupUpdating,
        
        /// <remarks/>
        GroupDeleting,
        
        /// <remarks/>
        GroupUserAdding,
        
        /// <remarks/>
        GroupUserDeleting,
        
        /// <remarks/>
        RoleDefinitionAdding,
        
        /// <remarks/>
        RoleDefinitionUpdating,
        
        /// <remarks/>
        RoleDefinitionDeleting,
        
        /// <remarks/>
        RoleAssignmentAdding,
        
        /// <remarks/>
        RoleAssignmentDeleting,
        
        /// <remarks/>
        InheritanceBreaking,
        
        /// <remarks/>
        InheritanceResetting,
        
        /// <remarks/>
        WorkflowStarting,
        
        /// <remarks/>
        ItemAdded,
        
        /// <remarks/>
        ItemUpdated,
        
        /// <remarks/>
        ItemDeleted,
        
        /// <remarks/>
        ItemCheckedIn,
        
        /// <remarks/>
        ItemCheckedOut,
        
        /// <remarks/>
        ItemUncheckedOut,
        
        /// <remarks/>
        ItemAttachmentAdded,
        
        /// <remarks/>
        ItemAttachmentDeleted,
        
        /// <remarks/>
        ItemFileMoved,
        
        /// <remarks/>
        ItemFileConverted,
        
        /// <remarks/>
        ItemVersionDeleted,
        
        /// <remarks/>
        FieldAdded,
        
        /// <remarks/>
        FieldUpdated,
        
        /// <remarks/>
        FieldDeleted,
        
        /// <remarks/>
        ListAdded,
        
        /// <remarks/>
        ListDeleted,
        
        /// <remarks/>
        SiteDeleted,
        
        /// <remarks/>
        WebDeleted,
        
        /// <remarks/>
        WebMoved,
        
        /// <remarks/>
        WebProvisioned,
        
        /// <remarks/>
        WebRestored,
        
        /// <remarks/>
        GroupAdded,
        
        /// <remarks/>
        GroupUpdated,
        
        /// <remarks/>
        GroupDeleted,
        
        /// <remarks/>
        GroupUserAdded,
        
        /// <remarks/>
        GroupUserDeleted,
        
        /// <remarks/>
        RoleDefinitionAdded,
        
        /// <remarks/>
        RoleDefinitionUpdated,
        
        /// <remarks/>
        RoleDefinitionDeleted,
        
        /// <remarks/>
        RoleAssignmentAdded,
        
        /// <remarks/>
        RoleAssignmentDeleted,
        
        /// <remarks/>
        InheritanceBroken,
        
        /// <remarks/>
        InheritanceReset,
        
        /// <remarks/>
        WorkflowStarted,
        
        /// <remarks/>
        WorkflowPostponed,
        
        /// <remarks/>
        WorkflowCompleted,
        
        /// <remarks/>
        EntityInstanceAdded,
        
        /// <remarks/>
        EntityInstanceUpdated,
        
        /// <remarks/>
        EntityInstanceDeleted,
        
        /// <remarks/>
        AppInstalled,
        
        /// <remarks/>
        AppUpgraded,
        
        /// <remarks/>
        AppUninstalling,
        
        /// <remarks/>
        EmailReceived,
        
        /// <remarks/>
        ContextEvent,
    }
}
