/*
 * Describes one Scale element of ribbon scaling, which the XPath attributes list in several
 * places: under a tab, under a contextual group's tab, under the ribbon's tabs, or directly under
 * a command UI definition. The same class serves all these locations. It is a flat set of five
 * string attributes with no behaviour, where null means the attribute was absent and is not
 * written.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458400.aspx", Title="Scale Element")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab" +
        "/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Con" +
        "textualGroup/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Sca" +
        "ling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Con" +
        "textualTabs/ContextualGroup/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Rib" +
        "bon/ContextualTabs/ContextualGroup/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Rib" +
        "bon/Tabs/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Sca" +
        "le", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab" +
        "s/Tab/Scaling/Scale", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.Serializable()]
    public class AppWebScaleType {
        
        private string groupIdField;
        
        private string idField;
        
        private string sequenceField;
        
        private string sizeField;
        
        private string popupSizeField;
        
        // GroupId and Id are taken as written; this class does not check that they match any group
        // or are unique.
        [XmlAttribute()]
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [XmlAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        // The schema types Sequence as an integer, but the property is a string, so compare parsed
        // numbers: as strings "10" sorts before "9". The integer type also admits negative and
        // very large values, beyond int range.
        [XmlAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        // Size and PopupSize are plain strings with no enumeration limiting them here.
        [XmlAttribute()]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [XmlAttribute()]
        public string PopupSize {
            get {
                return this.popupSizeField;
            }
            set {
                this.popupSizeField = value;
            }
        }
    }
}
