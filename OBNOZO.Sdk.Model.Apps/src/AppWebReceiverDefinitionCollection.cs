/*
 * Maps a Receivers element of a web's element manifest to an object. It holds the Receiver
 * children, any loose text, and the attributes that narrow where the receivers apply: list
 * template id, list URL, template owner, root web only and scope. XmlSerializer fills the fields
 * on read and writes them back. Each value-type attribute is paired with a Specified flag that
 * records whether it was present. After loading, OnBuildUp hands the service provider first to the
 * base element and then to every Receiver, and GetSummary turns the element into an analysis
 * summary built around its list template id.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using OBNOZO.Sdk.Utilities;
    
    
    /// <summary>
    /// The XmlType namespace is the one the serializer matches when reading and writing this type,
    /// while the XPath attribute records where the element sits in a manifest under the SharePoint
    /// namespace; the two namespaces differ and each serves its own purpose.
    /// </summary>
    [global::System.ComponentModel.DescriptionAttribute("Receivers")]
    [global::System.ComponentModel.CategoryAttribute("Receivers")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms431081.aspx")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms431081.aspx", Title="Receivers Element (Event)")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/Receivers", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Serializable()]
    public class AppWebReceiverDefinitionCollection : OBNOZO.Sdk.Model.Apps.AppWebElementManifestChild {
        
        /// <summary>
        /// Receiver children and text; the value-type attributes below each carry a Specified
        /// companion, while the string attributes use null for absent.
        /// </summary>
        private AppWebReceiverDefinition[] receiverField;
        
        private string[] textField;
        
        private int listTemplateIdField;
        
        private bool listTemplateIdFieldSpecified;
        
        private string listUrlField;

        private string listTemplateOwnerField;
        
        private AppWebTRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;

        private AppWebEventReceiverScope scopeField;
        
        private bool scopeFieldSpecified;
        
        /// <summary>
        /// Each Receiver child element becomes one array entry in document order, with no wrapper
        /// element around them.
        /// </summary>
        [XmlElement("Receiver")]
        public AppWebReceiverDefinition[] Receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
            }
        }
        
        /// <summary>
        /// Text content found directly inside Receivers is gathered here, one array entry per text
        /// node, instead of being dropped.
        /// </summary>
        [XmlText()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <summary>
        /// An int cannot be null, so absence is tracked by ListTemplateIdSpecified: when the
        /// attribute is missing the value stays 0 and the flag stays false, and on write the
        /// attribute is emitted only while the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ListTemplateId {
            get {
                return this.listTemplateIdField;
            }
            set {
                this.listTemplateIdField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ListTemplateIdSpecified {
            get {
                return this.listTemplateIdFieldSpecified;
            }
            set {
                this.listTemplateIdFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public string ListUrl {
            get {
                return this.listUrlField;
            }
            set {
                this.listUrlField = value;
            }
        }
        
        [XmlAttribute()]
        public string ListTemplateOwner {
            get {
                return this.listTemplateOwnerField;
            }
            set {
                this.listTemplateOwnerField = value;
            }
        }
        
        /// <summary>
        /// Same Specified rule as ListTemplateId; setting RootWebOnly alone, without
        /// RootWebOnlySpecified = true, leaves the attribute out of the written XML.
        /// </summary>
        [XmlAttribute()]
        public AppWebTRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }

        /// <summary>
        /// Scope follows the same pattern, so read ScopeSpecified before relying on the enum's
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebEventReceiverScope Scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ScopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }

        /// <summary>
        /// ListTemplateId is formatted into the content without consulting ListTemplateIdSpecified,
        /// so a Receivers element lacking that attribute shows its default 0. For example,
        /// ListTemplateId 100 puts 100 into the overview content, and BuildSummary adds the
        /// affected property and, when requested, line info.
        /// </summary>
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return BuildSummary(Constants.Receivers_OverviewTitle, string.Format(Constants.Receivers_OverviewContent, ListTemplateId), affectedProperty, withLineInfo);
        }

        /// <summary>
        /// The base element is built up first, then every Receiver in array order with the same
        /// service provider.
        /// </summary>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);

            this.Receiver.Each(receiver => receiver.BuildUp(this.Parent, serviceProvider));
        }
    }
}
