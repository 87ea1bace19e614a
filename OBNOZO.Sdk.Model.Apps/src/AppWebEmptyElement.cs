namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms432368.aspx", Title="ID Element (View)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms441410.aspx", Title="FieldPrefix Element (View)")]
    [XmlInclude(typeof(AppWebHttpVDirDefinition))]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa979585.aspx", Title="CurrentRights Element (View)")]
    [XmlInclude(typeof(AppWebHttpPathDefinition))]
    [XmlInclude(typeof(AppWebUserIDDefinition))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms474379.aspx", Title="WebQueryInfo Element (View)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543874.aspx", Title="List Element (Site)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa979700.aspx", Title="ListUrl Element (View)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ee559322.aspx", Title="Identity Element in Identities (Subscription Schema)")]
    public partial class AppWebEmptyElement {
    }
}
