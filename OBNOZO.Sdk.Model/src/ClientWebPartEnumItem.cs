namespace OBNOZO.Sdk.Model
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ClientWebPart/Properties/Property/EnumItems/EnumItem", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997139.aspx", Title="EnumItem element (ClientWebPartEnumItems complexType) (AppHostWebFeatures)")]
    public class ClientWebPartEnumItem {

        private string valueField;

        private string webDisplayNameField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebDisplayName {
            get {
                return this.webDisplayNameField;
            }
            set {
                this.webDisplayNameField = value;
            }
        }
    }
}
