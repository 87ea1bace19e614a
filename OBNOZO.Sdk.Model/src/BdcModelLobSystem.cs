/*
 * Holds one LobSystem element nested under a BdcModel entry of an element manifest, as
 * XmlSerializer reads it. It has a name, the LobSystemInstance children, and the optional
 * PersistMetadataUriOnUpdate flag. That flag follows the serializer's Specified-companion pattern,
 * so a present false and an absent attribute can be told apart.
 */
namespace OBNOZO.Sdk.Model
{

    /// <summary>
    /// Specifies that this property or collection of properties (XML element) is part of an XML document or schema.
    /// This will help to structure the results in e.g. Visual Studio Extensions.
    /// Title: LobSystem Element in LobSystems (BDCMetadataResource Schema) - [Items][BdcModelLobSystem]
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/BdcModel/LobSystem", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ee558209.aspx", Title="LobSystem Element in LobSystems (BDCMetadataResource Schema)")]
    public class BdcModelLobSystem {

        /// <summary>
        /// The LobSystemInstance elements repeat directly inside LobSystem with no wrapper element,
        /// because the property uses XmlElement rather than XmlArray; this stays null when there
        /// are none.
        /// </summary>
        private BdcModelLobSystemInstance[] lobSystemInstanceField;

        private string nameField;

        /// <summary>
        /// Meaningful only while the Specified companion is true; otherwise it holds the default
        /// false.
        /// </summary>
        private bool persistMetadataUriOnUpdateField;

        /// <summary>
        /// XmlSerializer sets this when it reads the attribute, and it writes the attribute back
        /// only while this is true.
        /// </summary>
        private bool persistMetadataUriOnUpdateFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("LobSystemInstance")]
        public BdcModelLobSystemInstance[] LobSystemInstance {
            get {
                return this.lobSystemInstanceField;
            }
            set {
                this.lobSystemInstanceField = value;
            }
        }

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
        public bool PersistMetadataUriOnUpdate {
            get {
                return this.persistMetadataUriOnUpdateField;
            }
            set {
                this.persistMetadataUriOnUpdateField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersistMetadataUriOnUpdateSpecified {
            get {
                return this.persistMetadataUriOnUpdateFieldSpecified;
            }
            set {
                this.persistMetadataUriOnUpdateFieldSpecified = value;
            }
        }
    }
}
