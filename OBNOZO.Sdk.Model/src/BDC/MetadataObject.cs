namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Base of every named object of a business data catalog model.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TypeDescriptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Parameter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FilterDescriptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Identifier))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssociationGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Action))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndividuallySecurableMetadataObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodInstance))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Association))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Method))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LobSystem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Model))]
    public abstract class MetadataObject {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultDisplayName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsCached { get; set; }
    }
}
