namespace OBNOZO.Sdk.Model
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;

    	[System.Serializable()]
    	[System.Diagnostics.DebuggerStepThrough()]
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class FormDefinition
    	{

    		private CamlViewRoot listFormOpeningField;

    		private CamlViewRoot listFormButtonsField;

    		private CamlViewRoot listFormBodyField;

    		private CamlViewRoot listFormClosingField;

    		private string pathField;

    		private string setupPathField;

    		private string urlField;

    		private string mobileUrlField;

    		private FormType typeField;

    		private bool typeFieldSpecified;

    		private TRUEFALSE useLegacyFormField;

    		private bool useLegacyFormFieldSpecified;

    		private string templateField;

    		private string webPartZoneIDField;

    		public FormDefinition()
    		{
    		}

    		public CamlViewRoot ListFormOpening
    		{
    			get
    			{
    				return this.listFormOpeningField;
    			}
    			set
    			{
    				this.listFormOpeningField = value;
    			}
    		}

    		public CamlViewRoot ListFormButtons
    		{
    			get
    			{
    				return this.listFormButtonsField;
    			}
    			set
    			{
    				this.listFormButtonsField = value;
    			}
    		}

    		public CamlViewRoot ListFormBody
    		{
    			get
    			{
    				return this.listFormBodyField;
    			}
    			set
    			{
    				this.listFormBodyField = value;
    			}
    		}

    		public CamlViewRoot ListFormClosing
    		{
    			get
    			{
    				return this.listFormClosingField;
    			}
    			set
    			{
    				this.listFormClosingField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string Path
    		{
    			get
    			{
    				return this.pathField;
    			}
    			set
    			{
    				this.pathField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string SetupPath
    		{
    			get
    			{
    				return this.setupPathField;
    			}
    			set
    			{
    				this.setupPathField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string Url
    		{
    			get
    			{
    				return this.urlField;
    			}
    			set
    			{
    				this.urlField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string MobileUrl
    		{
    			get
    			{
    				return this.mobileUrlField;
    			}
    			set
    			{
    				this.mobileUrlField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public FormType Type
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

    		[System.Xml.Serialization.XmlIgnoreAttribute()]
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

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public TRUEFALSE UseLegacyForm
    		{
    			get
    			{
    				return this.useLegacyFormField;
    			}
    			set
    			{
    				this.useLegacyFormField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlIgnoreAttribute()]
    		public bool UseLegacyFormSpecified
    		{
    			get
    			{
    				return this.useLegacyFormFieldSpecified;
    			}
    			set
    			{
    				this.useLegacyFormFieldSpecified = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string Template
    		{
    			get
    			{
    				return this.templateField;
    			}
    			set
    			{
    				this.templateField = value;
    			}
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string WebPartZoneID
    		{
    			get
    			{
    				return this.webPartZoneIDField;
    			}
    			set
    			{
    				this.webPartZoneIDField = value;
    			}
    		}
    	}
}
