namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// GroupTemplate Element
    ///http://msdn.microsoft.com/en-us/library/ff458490.aspx
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "pTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458490.aspx", Title="GroupTemplate Element")]
    public class AppWebGroupTemplateType {
        
        private AppWebLayoutType[] layoutField;
        
        private string idField;
        
        private string classNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("Layout")]
        public AppWebLayoutType[] Layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClassName {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
            }
        }
    }
}
