/*
 * Maps an event receiver element's attributes for XmlSerializer: the receiver assembly and class,
 * an optional ordering number and free-form receiver data. XmlInclude registers
 * ItemEventDefinition, so a property typed as EventDefinition can also hold and serialize that
 * subclass.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj583414.aspx", Title="Event element (Events element) (WorkflowInfo element) (Action4)"), DesignerCategory("code"), XmlInclude(typeof(ItemEventDefinition)), Serializable, DebuggerStepThrough, GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0"), XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class EventDefinition
    {
        private string receiverAssemblyField;
        private string receiverClassField;
        /// <summary>
        /// Sequence is an int, so a missing attribute and an explicit 0 read the same, and only
        /// SequenceSpecified tells them apart. Assigning Sequence alone does not emit the attribute
        /// unless SequenceSpecified is also set to true.
        /// </summary>
        private int sequenceField;
        private bool sequenceFieldSpecified;
        private string receiverDataField;

        [XmlAttribute(AttributeName="ReceiverAssembly")]
        public string ReceiverAssembly
        {
            get
            {
                return this.receiverAssemblyField;
            }
            set
            {
                this.receiverAssemblyField = value;
            }
        }

        [XmlAttribute(AttributeName="ReceiverClass")]
        public string ReceiverClass
        {
            get
            {
                return this.receiverClassField;
            }
            set
            {
                this.receiverClassField = value;
            }
        }

        [XmlAttribute(AttributeName="Sequence")]
        public int Sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
            }
        }

        [XmlIgnore]
        public bool SequenceSpecified
        {
            get
            {
                return this.sequenceFieldSpecified;
            }
            set
            {
                this.sequenceFieldSpecified = value;
            }
        }

        [XmlAttribute(AttributeName="ReceiverData")]
        public string ReceiverData
        {
            get
            {
                return this.receiverDataField;
            }
            set
            {
                this.receiverDataField = value;
            }
        }
    }
}
