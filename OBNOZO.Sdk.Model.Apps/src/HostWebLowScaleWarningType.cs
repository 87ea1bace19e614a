namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The LowScaleWarning element of a host web feature. It has the content of AppWebLowScaleWarningType;
    /// only its XML namespace (HostWeb) differs.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    public class HostWebLowScaleWarningType : AppWebLowScaleWarningType {
    }
}
