namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;

    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Serializable()]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms435946.aspx", Title="RightsGroup Element (View)")]
    public class RightsGroupDefinition {

        private PermissionState permAddListItemsField;

        private bool permAddListItemsFieldSpecified;

        private PermissionState permEditListItemsField;

        private bool permEditListItemsFieldSpecified;

        /// <summary>
        /// When the attribute is absent on read, PermAddListItems keeps the enum's default value
        /// and PermAddListItemsSpecified stays false, so check the flag before trusting the value.
        /// </summary>
        [XmlAttribute()]
        public PermissionState PermAddListItems {
            get {
                return this.permAddListItemsField;
            }
            set {
                this.permAddListItemsField = value;
            }
        }

        [XmlIgnore()]
        public bool PermAddListItemsSpecified {
            get {
                return this.permAddListItemsFieldSpecified;
            }
            set {
                this.permAddListItemsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Same rules for editing: setting PermEditListItems without PermEditListItemsSpecified =
        /// true drops the attribute on write.
        /// </summary>
        [XmlAttribute()]
        public PermissionState PermEditListItems {
            get {
                return this.permEditListItemsField;
            }
            set {
                this.permEditListItemsField = value;
            }
        }

        [XmlIgnore()]
        public bool PermEditListItemsSpecified {
            get {
                return this.permEditListItemsFieldSpecified;
            }
            set {
                this.permEditListItemsFieldSpecified = value;
            }
        }
    }
}
