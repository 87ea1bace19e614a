namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The TextBox element of a host web feature. It has the content of AppWebTextBoxType;
    /// only its XML namespace (HostWeb) differs.
    /// </summary>
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458386.aspx", Title="TextBox Element")]
    public class HostWebTextBoxType : AppWebTextBoxType {
    }
}
