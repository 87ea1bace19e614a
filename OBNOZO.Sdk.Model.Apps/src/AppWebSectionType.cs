namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupTemplate/Layout/Section", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff464310.aspx", Title="Section Element")]
    public class AppWebSectionType {
        
        private AppWebRowType[] rowField;
        
        private AppWebSectionTypeType typeField;
        
        private bool typeFieldSpecified;
        
        private AppWebSectionAlignmentType alignmentField;
        
        private bool alignmentFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Row")]
        public AppWebRowType[] Row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebSectionTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebSectionAlignmentType Alignment {
            get {
                return this.alignmentField;
            }
            set {
                this.alignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignmentSpecified {
            get {
                return this.alignmentFieldSpecified;
            }
            set {
                this.alignmentFieldSpecified = value;
            }
        }
    }
}
