/*
 * Extends EventDefinition with one optional filter child and two enum attributes. When reading,
 * XmlSerializer chooses Item's type from the element name; when writing, it chooses the element
 * name from Item's runtime type. Scope and EventType follow the same Specified rule as Sequence.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), Serializable, GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class ItemEventDefinition : EventDefinition
    {
        private object itemField;
        /// <summary>
        /// Scope and EventType read as their enum defaults when absent. Only the Specified flags
        /// show whether the XML carried them, and the flags must be true for the attributes to be
        /// written.
        /// </summary>
        private ItemEventScope scopeField;
        private bool scopeFieldSpecified;
        private ItemEventType eventTypeField;
        private bool eventTypeFieldSpecified;

        /// <summary>
        /// Item is null when no filter element is present. Assigning an object whose type is not
        /// one of the three listed makes serialization fail.
        /// </summary>
        [XmlElement("ContentTypeFilter", typeof(ContentTypeFilterDefinition)), XmlElement("FieldExpressionFilter", typeof(FieldRefDefinition)), XmlElement("FieldChangedFilter", typeof(FieldChangedFilterDefinition))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlAttribute(AttributeName="Scope")]
        public ItemEventScope Scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }

        [XmlIgnore]
        public bool ScopeSpecified
        {
            get
            {
                return this.scopeFieldSpecified;
            }
            set
            {
                this.scopeFieldSpecified = value;
            }
        }

        [XmlAttribute(AttributeName="EventType")]
        public ItemEventType EventType
        {
            get
            {
                return this.eventTypeField;
            }
            set
            {
                this.eventTypeField = value;
            }
        }

        [XmlIgnore]
        public bool EventTypeSpecified
        {
            get
            {
                return this.eventTypeFieldSpecified;
            }
            set
            {
                this.eventTypeFieldSpecified = value;
            }
        }
    }
}
