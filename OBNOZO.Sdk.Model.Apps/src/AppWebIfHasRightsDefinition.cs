namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <para xml:lang="en-US">Passes the body to the client if the user has one or more of a pass list of permissions.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms452717.aspx", Title="IfHasRights Element (View)")]
    public class AppWebIfHasRightsDefinition {
        
        private AppWebRightsGroupDefinition[] rightsChoicesField;
        
        private AppWebCamlViewElement thenField;
        
        private AppWebCamlViewElement elseField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RightsGroup", IsNullable=false)]
        public AppWebRightsGroupDefinition[] RightsChoices {
            get {
                return this.rightsChoicesField;
            }
            set {
                this.rightsChoicesField = value;
            }
        }
        
        public AppWebCamlViewElement Then {
            get {
                return this.thenField;
            }
            set {
                this.thenField = value;
            }
        }
        
        public AppWebCamlViewElement Else {
            get {
                return this.elseField;
            }
            set {
                this.elseField = value;
            }
        }
    }
}
