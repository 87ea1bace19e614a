namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppWebToolbarDefinition))]
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms413663.aspx", Title="ViewHeader Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms468581.aspx", Title="Then Element (View)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms476513.aspx", Title="ViewFooter Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms436781.aspx", Title="GroupByHeader Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff630173.aspx", Title="XslLink Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms458184.aspx", Title="PagedRowset Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms464045.aspx", Title="ListFormButtons Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms429581.aspx", Title="DisplayBidiPattern Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms442723.aspx", Title="ListFormClosing Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms475477.aspx", Title="Else Element (View)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266266.aspx", Title="ViewFooter Element (DeploymentManifest - SPView)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms435494.aspx", Title="DisplayPattern Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266311.aspx", Title="ViewHeader Element (DeploymentManifest - SPWebPart)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266278.aspx", Title="PagedClientCallbackRowset Element (DeploymentManifest - SPWebPart)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266251.aspx", Title="PagedRecurrenceRowset Element (DeploymentManifest - SPWebPart)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266261.aspx", Title="ViewEmpty Element (DeploymentManifest - SPWebPart)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266258.aspx", Title="RowLimitExceeded Element (DeploymentManifest - SPView)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms448750.aspx", Title="GroupByFooter Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms431810.aspx", Title="ListFormOpening Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms436084.aspx", Title="ViewBody Element (List)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266309.aspx", Title="ListFormBody Element (DeploymentManifest - SPView)")]
    public class AppWebCamlViewRoot : AppWebCamlViewElement {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms443262.aspx", Title="Case Element (View)")]
    public class AppWebCaseDefinition : AppWebCamlViewElement {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
