namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <para xml:lang="en-US">Applies a logical NOT operation to Boolean query or an integer query. The query must return at least one row.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms439119.aspx", Title="IfNeg Element (View)")]
    public class AppWebIfNegDefinition {
        
        private AppWebCamlQueryRoot expr1Field;
        
        private AppWebCamlQueryRoot expr2Field;
        
        public AppWebCamlQueryRoot Expr1 {
            get {
                return this.expr1Field;
            }
            set {
                this.expr1Field = value;
            }
        }
        
        public AppWebCamlQueryRoot Expr2 {
            get {
                return this.expr2Field;
            }
            set {
                this.expr2Field = value;
            }
        }
    }
}
