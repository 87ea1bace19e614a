/*
 * Holds one Strip from a group template layout row, which carries only a list of ControlRef child
 * elements; the serializer reads each ControlRef sitting directly under Strip, with no wrapper
 * element, into the array.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [Serializable()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff464294.aspx", Title="Strip Element")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupT" +
        "emplate/Layout/Section/Row/Strip", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebStripType {

        /// <summary>
        /// This is null on a new instance, so check it before iterating.
        /// </summary>
        private HostWebControlRefType[] controlRefField;

        /// <remarks/>
        [XmlElement("ControlRef")]
        public HostWebControlRefType[] ControlRef {
            get {
                return this.controlRefField;
            }
            set {
                this.controlRefField = value;
            }
        }
    }
}
