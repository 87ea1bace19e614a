namespace OBNOZO.Sdk.Model
{
	using System;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;
	using System.Diagnostics;
	using System.ComponentModel;
	
	/// <summary>
	/// Specifies the information needed to manage the client-side Web Part content.
	/// </summary>
	[GeneratedCodeAttribute ("OBNOZO.XsdGenerator", "1.0.0.0")]
	[SerializableAttribute ()]
	[DebuggerStepThroughAttribute ()]
	[DesignerCategoryAttribute ("code")]
	[XmlTypeAttribute (Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/ClientWebPart/Content", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class ClientWebPartDefinitionContent {
		
		private ClientWebPartDefinitionContentType typeField;
		
		private string locationField;
		
		private string srcField;
		
		[XmlAttributeAttribute ()]
		public ClientWebPartDefinitionContentType Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Location {
			get {
				return this.locationField;
			}
			set {
				this.locationField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Src {
			get {
				return this.srcField;
			}
			set {
				this.srcField = value;
			}
		}
	}
}
