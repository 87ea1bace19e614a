using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;

namespace OBNOZO.Sdk.Model
{
	[Serializable]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544193.aspx", Title = "DocumentConverter Element (Document Converter)")]
	[Category("DocumentConverters")]
	[Description("DocumentConverter")]
	[XPath("/Elements/DocumentConverter", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544193.aspx")]
	public class DocumentConverterDefinition : ElementManifestChild
	{
		private const string XPathTemplate = "/ns:Elements/ns:DocumentConverter[@Id='{0}']";

		private string idField;

		private string nameField;

		private string appField;

		private string fromField;

		private string toField;

		private string converterUIPageField;

		private string converterSpecificSettingsUIField;

		private string converterSettingsForContentTypeField;

		public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			return BuildSummary(Name, string.Format(XPathTemplate, Id), affectedProperty, withLineInfo);
		}

		[XmlAttribute]
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}

		[XmlAttribute]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		[XmlAttribute]
		public string App {
			get {
				return this.appField;
			}
			set {
				this.appField = value;
			}
		}

		[XmlAttribute]
		public string From {
			get {
				return this.fromField;
			}
			set {
				this.fromField = value;
			}
		}

		[XmlAttribute]
		public string To {
			get {
				return this.toField;
			}
			set {
				this.toField = value;
			}
		}

		[XmlAttribute]
		public string ConverterUIPage {
			get {
				return this.converterUIPageField;
			}
			set {
				this.converterUIPageField = value;
			}
		}

		[XmlAttribute]
		public string ConverterSpecificSettingsUI {
			get {
				return this.converterSpecificSettingsUIField;
			}
			set {
				this.converterSpecificSettingsUIField = value;
			}
		}

		[XmlAttribute]
		public string ConverterSettingsForContentType {
			get {
				return this.converterSettingsForContentTypeField;
			}
			set {
				this.converterSettingsForContentTypeField = value;
			}
		}
	}
}
