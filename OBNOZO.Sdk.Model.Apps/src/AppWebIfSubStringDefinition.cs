namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <para xml:lang="en-US">Inserts one of two elements depending on whether one query or value appears in a second query.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms473918.aspx", Title="IfSubString Element (View)")]
    public class AppWebIfSubStringDefinition {
        
        private AppWebCamlQueryRoot expr1Field;
        
        private AppWebCamlQueryRoot expr2Field;
        
        private AppWebCamlViewRoot thenField;
        
        private AppWebCamlViewRoot elseField;
        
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
        
        public AppWebCamlViewRoot Then {
            get {
                return this.thenField;
            }
            set {
                this.thenField = value;
            }
        }
        
        public AppWebCamlViewRoot Else {
            get {
                return this.elseField;
            }
            set {
                this.elseField = value;
            }
        }
    }
}
