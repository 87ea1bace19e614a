using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk;


namespace OBNOZO.Sdk.Model.Apps {
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997168.aspx", Title="VersionRange element (UpgradeActionsDefinition complexType) (AppHostWebFeatures)")]
    [XPath("/Feature/UpgradeActions/VersionRange", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebVersionRangeDefinition {
        private AppWebElementManifestReferences[] applyElementManifestsField;
        private AppWebAddContentTypeFieldDefinition[] addContentTypeFieldField;
        private AppWebMapFileDefinition[] mapFileField;
        private string beginVersionField;
        private string endVersionField;
        public AppWebVersionRangeDefinition() {
        }
        [XmlElement("ApplyElementManifests")]
        public AppWebElementManifestReferences[] ApplyElementManifests {
            get {
                return applyElementManifestsField;
            }
            set {
                applyElementManifestsField = value;
            }
        }
        [XmlElement("AddContentTypeField")]
        public AppWebAddContentTypeFieldDefinition[] AddContentTypeField {
            get {
                return addContentTypeFieldField;
            }
            set {
                addContentTypeFieldField = value;
            }
        }
        [XmlElement("MapFile")]
        public AppWebMapFileDefinition[] MapFile {
            get {
                return mapFileField;
            }
            set {
                mapFileField = value;
            }
        }
        [XmlAttribute]
        public string BeginVersion {
            get {
                return beginVersionField;
            }
            set {
                beginVersionField = value;
            }
        }
        [XmlAttribute]
        public string EndVersion {
            get {
                return endVersionField;
            }
            set {
                endVersionField = value;
            }
        }
    }
}
