#pragma warning disable 1591
#region XmlElementAttribute

namespace OBNOZO.Sdk.Model
{

	using System.Xml.Serialization;
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.CategoryAttribute("HideCustomActions")]
	[System.ComponentModel.DescriptionAttribute("HideCustomAction")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms414790.aspx")]
	[OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms414790.aspx", Title="HideCustomAction Element")]
	[OBNOZO.Sdk.XPathAttribute("/Elements/HideCustomAction", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class HideCustomActionDefinition : ElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, OBNOZO.Sdk.Model.IElementSummaryProvider{
		private string hideActionIdField;
		
		private string idField;
		
		private string locationField;
		
		private string groupIdField;
		
		private string[] textField;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[OBNOZO.Sdk.Utilities.DoNotIterateAttribute()]
		public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
			get {
				var result = new System.Collections.Generic.Dictionary<string, string>();
				result["Id"] = !string.IsNullOrEmpty(this.Id) ? this.Id : string.Empty;
				result["GroupId"] = !string.IsNullOrEmpty(this.GroupId) ? this.GroupId : string.Empty;
				return result;
			}
		}
		
		public string UniqueIdentifier {
			get {
				return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.Id, this.GroupId);
			}
		}
		
		public string ReadableElementName {
			get {
				return "HideCustomAction " + HelperFunctions.ReturnPropertyWhichIsNotNull(this.Id, this.GroupId);
			}
		}
		
		private const string XPathTemplate = "/ns:Elements/ns:HideCustomAction[@Id='{0}']";
		
		public override OBNOZO.Sdk.Model.ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
			return this.BuildSummary(this.Id, string.Format(XPathTemplate, this.Id), affectedProperty, withLineInfo);
		}
		
		public bool IsSameId(string id) {
			if (this.UniqueIdentifier == id) {
				return true;
			}
			
			return false;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string HideActionId {
			get {
				return this.hideActionIdField;
			}
			set {
				this.hideActionIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Location {
			get {
				return this.locationField;
			}
			set {
				this.locationField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string GroupId {
			get {
				return this.groupIdField;
			}
			set {
				this.groupIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string[] Text {
			get {
				return this.textField;
			}
			set {
				this.textField = value;
			}
		}
	}
}

#endregion
#pragma warning restore 1591
