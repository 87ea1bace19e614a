namespace OBNOZO.Sdk.Model
{

    /// <summary>
    ///Defines the maximum length of text or multiple-line text.
    ///</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms440854.aspx", Title="Limit Element (View)")]
    public class LimitDefinition : HtmlRenderingElement
    {

        private object textField;

        private object moreField;

        private ColumnDefinition columnField;

        private TRUEFALSE ignoreTagsField;

        private bool ignoreTagsFieldSpecified;

        private int lenField;

        private bool lenFieldSpecified;

        private string moreTextField;

        /// <remarks/>
        public object Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        /// <remarks/>
        public object More
        {
            get
            {
                return this.moreField;
            }
            set
            {
                this.moreField = value;
            }
        }

        /// <remarks/>
        public ColumnDefinition Column
        {
            get
            {
                return this.columnField;
            }
            set
            {
                this.columnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE IgnoreTags
        {
            get
            {
                return this.ignoreTagsField;
            }
            set
            {
                this.ignoreTagsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IgnoreTagsSpecified
        {
            get
            {
                return this.ignoreTagsFieldSpecified;
            }
            set
            {
                this.ignoreTagsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Len
        {
            get
            {
                return this.lenField;
            }
            set
            {
                this.lenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenSpecified
        {
            get
            {
                return this.lenFieldSpecified;
            }
            set
            {
                this.lenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MoreText
        {
            get
            {
                return this.moreTextField;
            }
            set
            {
                this.moreTextField = value;
            }
        }
    }
}
