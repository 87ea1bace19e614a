/*
 * Represents a RightsGroup element with two permission attributes, one for adding and one for
 * editing list items. An enum field always holds some value, so each is paired with a Specified
 * flag that tells whether the attribute was in the XML. The attribute is written only when its
 * flag is true.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Serializable()]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms435946.aspx", Title="RightsGroup Element (View)")]
    public class AppWebRightsGroupDefinition {
        
        private AppWebPermissionState permAddListItemsField;
        
        private bool permAddListItemsFieldSpecified;
        
        private AppWebPermissionState permEditListItemsField;
        
        private bool permEditListItemsFieldSpecified;
        
        /// <summary>
        /// When the attribute is absent on read, PermAddListItems keeps the enum's default value
        /// and PermAddListItemsSpecified stays false, so check the flag before trusting the value.
        /// </summary>
        [XmlAttribute()]
        public AppWebPermissionState PermAddListItems {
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
        public AppWebPermissionState PermEditListItems {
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
