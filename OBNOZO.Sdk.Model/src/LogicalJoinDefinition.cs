namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms414805.aspx", Title="Where Element (Query)")]
    public class LogicalJoinDefinition {

        private object[] itemsField;

        private ItemsChoiceType1[] itemsElementNameField;

        /// <remarks/>
        [XmlElementAttribute("And", typeof(ExtendedLogicalJoinDefinition))]
        [XmlElementAttribute("BeginsWith", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Contains", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("DateRangesOverlap", typeof(UnlimitedLogicalTestDefinition))]
        [XmlElementAttribute("Eq", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Geq", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Gt", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("In", typeof(LogicalMultiTestDefinition))]
        [XmlElementAttribute("IsNotNull", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("IsNull", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Leq", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Lt", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Membership", typeof(MembershipDefinition))]
        [XmlElementAttribute("Neq", typeof(LogicalTestDefinition))]
        [XmlElementAttribute("Or", typeof(ExtendedLogicalJoinDefinition))]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute("ItemsElementName")]
        [XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
