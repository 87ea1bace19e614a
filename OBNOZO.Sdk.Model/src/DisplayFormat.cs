namespace OBNOZO.Sdk.Model {
    
    /// <summary>Display format of a field (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum DisplayFormat {
        DateOnly,
        DateTime,
        TimeOnly,
        ISO8601,
        ISO8601Basic,
        ISO8601Gregorian,
        Dropdown,
        RadioButtons,
        Hyperlink,
        Image,
        EventList,
    }
}
