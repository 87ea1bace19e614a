namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Stereotype of a business data method instance (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public enum MethodInstanceType {
        Finder,
        SpecificFinder,
        ViewAccessor,
        IdEnumerator,
        Scalar,
        AccessChecker,
        GenericInvoker,
        AssociationNavigator,
        Associator,
        Disassociator,
        Creator,
        Deleter,
        Updater,
        StreamAccessor,
        BinarySecurityDescriptorAccessor,
        ChangedIdEnumerator,
        DeletedIdEnumerator,
        BulkSpecificFinder,
        BulkIdEnumerator,
        BulkAssociationNavigator,
        BulkAssociatedIdEnumerator,
    }
}
