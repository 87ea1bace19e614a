/*
 * Maps a render pattern element's attributes: two free strings, DisplayName and ControlClass, and
 * four enum-typed values, Type, Name, Tall and Implementation. Each enum value has a Specified
 * flag that XmlSerializer sets when the attribute is read and checks before writing it, so callers
 * should test the flag before relying on the value. No child content is mapped, only attributes.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable, XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), DebuggerStepThrough, SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544291.aspx", Title="RenderPattern Element (Field Types)"), GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0"), DesignerCategory("code")]
    public class RenderPatternDefinition
    {
        private string displayNameField;
        /// <summary>
        /// A missing Type attribute leaves typeField at the enum's default with typeFieldSpecified
        /// false. Setting Type in code without also setting TypeSpecified drops the attribute on
        /// serialization.
        /// </summary>
        private RenderPatternType typeField;
        private bool typeFieldSpecified;
        private RenderPatternName nameField;
        private bool nameFieldSpecified;
        /// <summary>
        /// Tall uses the TRUEFALSE enum rather than bool, so it follows the same Specified rule as
        /// the other enums.
        /// </summary>
        private TRUEFALSE tallField;
        private bool tallFieldSpecified;
        private FieldControlImplementationType implementationField;
        private bool implementationFieldSpecified;
        private string controlClassField;

        [XmlAttribute(AttributeName="DisplayName")]
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }

        [XmlAttribute(AttributeName="Type")]
        public RenderPatternType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlIgnore]
        public bool TypeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        /// <summary>
        /// Name is enum-typed like Type, so a Name value outside RenderPatternName makes
        /// XmlSerializer throw while reading. The same holds for Type, Tall and Implementation.
        /// </summary>
        [XmlAttribute(AttributeName="Name")]
        public RenderPatternName Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlIgnore]
        public bool NameSpecified
        {
            get
            {
                return this.nameFieldSpecified;
            }
            set
            {
                this.nameFieldSpecified = value;
            }
        }

        [XmlAttribute(AttributeName="Tall")]
        public TRUEFALSE Tall
        {
            get
            {
                return this.tallField;
            }
            set
            {
                this.tallField = value;
            }
        }

        [XmlIgnore]
        public bool TallSpecified
        {
            get
            {
                return this.tallFieldSpecified;
            }
            set
            {
                this.tallFieldSpecified = value;
            }
        }

        [XmlAttribute(AttributeName="Implementation")]
        public FieldControlImplementationType Implementation
        {
            get
            {
                return this.implementationField;
            }
            set
            {
                this.implementationField = value;
            }
        }

        [XmlIgnore]
        public bool ImplementationSpecified
        {
            get
            {
                return this.implementationFieldSpecified;
            }
            set
            {
                this.implementationFieldSpecified = value;
            }
        }

        /// <summary>
        /// ControlClass and DisplayName are strings without Specified flags: null means absent and
        /// is left out when writing.
        /// </summary>
        [XmlAttribute(AttributeName="ControlClass")]
        public string ControlClass
        {
            get
            {
                return this.controlClassField;
            }
            set
            {
                this.controlClassField = value;
            }
        }
    }
}
