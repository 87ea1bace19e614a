/*
 * Represents a Row in a ribbon group template layout: an ordered list of child elements that may
 * mix ControlRef, OverflowArea and Strip entries.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms411282.aspx", Title="Row Element (Site)")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/GroupTemplate/Layout/Section/Row", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.Serializable()]
    public class AppWebRowType {
        
        private object[] itemsField;
        
        /// <summary>
        /// The element name picks the type on read and the runtime type picks the name on write:
        /// ControlRef, Strip, ControlRef yields three items in that order. An object of any other
        /// type in the array cannot be serialized.
        /// </summary>
        [XmlElement("ControlRef", typeof(AppWebControlRefType)), XmlElement("OverflowArea", typeof(AppWebOverflowAreaType)), XmlElement("Strip", typeof(AppWebStripType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
