namespace OBNOZO.Sdk.Model
{

    /// <summary>
    /// Specifies that this property or collection of properties (XML element) is part of an XML document or schema.
    /// This will help to structure the results in e.g. Visual Studio Extensions.
    /// Title: LobSystemInstance Element in LobSystemInstances (BDCMetadataResource Schema) - [Items][BdcModelLobSystemInstance]
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/BdcModel/LobSystem/LobSystemInstance", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ee558323.aspx", Title="LobSystemInstance Element in LobSystemInstances (BDCMetadataResource Schema)")]
    public class BdcModelLobSystemInstance {

        private string nameField;

        private bool persistUriOnUpdateField;

        private bool persistUriOnUpdateFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PersistUriOnUpdate {
            get {
                return this.persistUriOnUpdateField;
            }
            set {
                this.persistUriOnUpdateField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersistUriOnUpdateSpecified {
            get {
                return this.persistUriOnUpdateFieldSpecified;
            }
            set {
                this.persistUriOnUpdateFieldSpecified = value;
            }
        }
    }
}
