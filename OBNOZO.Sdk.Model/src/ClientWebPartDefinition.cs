namespace OBNOZO.Sdk.Model
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ClientWebPart", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.ComponentModel.Category("ClientWebParts")]
    [System.ComponentModel.Description("ClientWebPart")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997132.aspx", Title="ClientWebPart element (ElementDefinitionCollection complexType) (AppHostWebFeatures" +
        ")")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj220046.aspx#UXGuide_Extending")]
    public class ClientWebPartDefinition : ElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {

        private ClientWebPartDefinitionContent contentField;

        private ClientWebPartProperty[] propertiesField;

        private string nameField;

        private int defaultWidthField;

        private bool defaultWidthFieldSpecified;

        private int defaultHeightField;

        private bool defaultHeightFieldSpecified;

        private string titleField;

        private string descriptionField;

        public ClientWebPartDefinitionContent Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public ClientWebPartProperty[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DefaultWidth {
            get {
                return this.defaultWidthField;
            }
            set {
                this.defaultWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultWidthSpecified {
            get {
                return this.defaultWidthFieldSpecified;
            }
            set {
                this.defaultWidthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DefaultHeight {
            get {
                return this.defaultHeightField;
            }
            set {
                this.defaultHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultHeightSpecified {
            get {
                return this.defaultHeightFieldSpecified;
            }
            set {
                this.defaultHeightFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// Generates a <see cref="T:OBNOZO.Sdk.ElementSummary"/> object that provides a human-readable
        /// summary of this element instance.
        /// </summary>
        /// <param name="affectedProperty">The affected property name, if available.</param>
        /// <param name="withLineInfo">If set to <c>true</c>, line information is also returned (if present).</param>
        /// <returns>The human-readable summary.</returns>
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Name, string.Format("/ns:Elements/ns:ClientWebPart[@Name='{0}']", Name), affectedProperty, withLineInfo);
        }

        /// <summary>
        /// Returns a collection of Key-Value pairs containing readable properties
        /// unique to this element type. Use this to provide detailed element-type-specific
        /// visulization of the element instance.
        /// </summary>
        /// <returns>The display properties.</returns>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { "Name", Name }
                };
            }
        }

        /// <summary>
        /// Returns the localized title. If no resource reference is provided and no resource is
        /// available, the RAW value will be returned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocalizedTitle {
            get {
                return GetResourceString(Title, Title, true);
            }
        }

        /// <summary>
        /// Returns the localized description. If no resource reference is provided and no resource is
        /// available, the RAW value will be returned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocalizedDescription {
            get {
                return GetResourceString(Description, Description, true);
            }
        }

        /// <summary>
        /// Gets an unique identifier that identifies the element instance globally.
        /// </summary>
        public string UniqueIdentifier {
            get {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, Name);
            }
        }

        /// <summary>
        /// Gets the most readable combination of element properties that identify this
        /// element.
        /// </summary>
        /// <remarks>
        /// This is used as replacement for the element type, if no localized title is available.
        /// </remarks>
        /// <value>An easy to read element name.</value>
        public string ReadableElementName {
            get {
                return HelperFunctions.ReturnPropertyWhichIsNotNull(new string[] {
                    Name});
            }
        }

        /// <summary>
        /// Determines whether the specified unique identifier is the same as
        /// the identifier for this element.
        /// </summary>
        /// <param name="id">The unique identifier to check.</param>
        /// <returns>
        ///   <c>true</c> if the specified unique identifier is the same as this element; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSameId(string id) {
            if (UniqueIdentifier == id) {
                return true;
            }
            return false;
        }
    }
}
