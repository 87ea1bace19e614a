/*
 * Holds one ribbon Tab: optional Scaling and Groups child elements, plus attributes for command,
 * CSS classes, description, Id, Sequence and Title. HostWebTabsType collects these as its Tab
 * array. The properties only store and return fields, so the XmlSerializer mapping defines all
 * behaviour, and Sequence keeps its integer schema type as text.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using OBNOZO.Sdk;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/T" +
        "ab", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/Tabs/Tab", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/ContextualTabs/ContextualGroup/Tab", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contex" +
        "tualTabs/ContextualGroup/Tab", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contex" +
        "tualGroup/Tab", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Serializable()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458495.aspx", Title="Tab Element")]
    public class HostWebTabType {

        // A child element named after the property. It is null when absent, so read Scaling and
        // Groups only after a null check.
        private HostWebScalingType scalingField;

        // Holds the tab's Groups child as one object, not an array.
        private HostWebGroupsType groupsField;

        private string commandField;

        // CssClass and ContainerCssClass are separate attributes, and both are stored exactly as
        // given.
        private string cssClassField;

        private string containerCssClassField;

        private string descriptionField;

        // No check is made here that Id is unique among tabs; detecting duplicates is up to the
        // caller.
        private string idField;

        // Tab order key stored as text: compared as strings, "100" comes before "20", so parse it
        // to a number before ordering tabs.
        private string sequenceField;

        private string titleField;
        
        /// <remarks/>
        public HostWebScalingType Scaling {
            get {
                return this.scalingField;
            }
            set {
                this.scalingField = value;
            }
        }

        /// <remarks/>
        public HostWebGroupsType Groups {
            get {
                return this.groupsField;
            }
            set {
                // Stores the reference, so changes made to the HostWebGroupsType afterwards are
                // visible through this tab.
                this.groupsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string CssClass {
            get {
                return this.cssClassField;
            }
            set {
                this.cssClassField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ContainerCssClass {
            get {
                return this.containerCssClassField;
            }
            set {
                this.containerCssClassField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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

        /// <remarks/>
        [XmlAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
}
