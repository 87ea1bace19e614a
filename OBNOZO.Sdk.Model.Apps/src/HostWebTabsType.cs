/*
 * Holds a Tabs element: an optional Id attribute and the tab list, where each Tab child sits
 * directly under Tabs and is read into one HostWebTabType entry.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using OBNOZO.Sdk;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/Tabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Serializable()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458497.aspx", Title="Tabs Element")]
    public class HostWebTabsType {

        /// <summary>
        /// Entries follow the order in which the Tab elements are read. The field is null on a new
        /// instance, since the constructor sets nothing.
        /// </summary>
        private HostWebTabType[] tabField;

        private string idField;
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves every field at
        /// its null default.
        /// </summary>
        public HostWebTabsType() {
        }
        
        /// <remarks/>
        [XmlElement("Tab")]
        public HostWebTabType[] Tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
