namespace OBNOZO.Sdk.Model {
    
    /// <summary>Designer control of a workflow rule designer field (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ruleDesignerTypeFieldBindDesignerType {
        Assignment,
        Bool,
        Boolean,
        ChooseDoclibItem,
        ChooseListItem,
        CreateListItem,
        Date,
        DropDown,
        Dropdown,
        Email,
        FieldNames,
        Float,
        Hide,
        Hyperlink,
        Integer,
        ItemProperties,
        ListNames,
        Operator,
        ParameterNames,
        Person,
        SinglePerson,
        StringBuilder,
        Survey,
        Text,
        TextArea,
        TextBox,
        UpdateListItem,
        WritableFieldNames,
    }
}
