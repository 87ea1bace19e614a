namespace OBNOZO.Sdk.Model.Apps
{
    using System.Linq;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [System.Xml.Serialization.XmlRootAttribute("Elements", Namespace="http://schemas.microsoft.com/sharepoint/HostWeb", IsNullable = false)]
    [OBNOZO.Sdk.XPathAttribute("/Elements", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997131.aspx", Title="Elements element (AppHostWebFeatures)")]
    public class HostWebElementDefinitionCollection : ChildItem<HostWebElementManifestReference> {
        
        private object[] itemsField;

        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("ClientWebPart", typeof(HostWebClientWebPartDefinition))]
        [System.Xml.Serialization.XmlElementAttribute("CustomAction", typeof(HostWebCustomActionDefinition))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider) {

            if (this.Items == null) return;
            foreach (OBNOZO.Sdk.Model.IChildItem<HostWebElementManifestReference> src in this.Items.OfType<OBNOZO.Sdk.Model.IChildItem<HostWebElementManifestReference>>())
                src.BuildUp(this.Parent, serviceProvider);


            foreach (OBNOZO.Sdk.Model.IChildItem<object> src in this.Items.OfType<OBNOZO.Sdk.Model.IChildItem<object>>())
                src.BuildUp(this.Parent, serviceProvider);

        }

    }

}
