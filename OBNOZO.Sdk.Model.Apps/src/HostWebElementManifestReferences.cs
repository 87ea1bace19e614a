using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using OBNOZO.Sdk;
using System.Diagnostics;


namespace OBNOZO.Sdk.Model.Apps
{
	#pragma warning disable 1591
	
	[Serializable]
	[XPath("/Feature/ElementManifests", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/ApplyElementManifests", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997135.aspx", Title="ElementManifests element (FeatureDefinition complexType) (AppHostWebFeatures)")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997100.aspx", Title="ApplyElementManifests element (UpgradeActionsGroup group) (AppHostWebFeatures)")]
	[DebuggerStepThrough()]
	[GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
	public class HostWebElementManifestReferences {
		
		private HostWebElementManifestReference[] itemsField;
		
		private HostWebItemsChoiceType[] itemsElementNameField;
		
		public HostWebElementManifestReferences() {
		}
		
		[XmlElement("ElementFile", typeof(HostWebElementManifestReference))]
		[XmlElement("ElementManifest", typeof(HostWebElementManifestReference))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public HostWebElementManifestReference[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		[XmlElement("ItemsElementName")]
		[XmlIgnore()]
		public HostWebItemsChoiceType[] ItemsElementName {
			get {
				return this.itemsElementNameField;
			}
			set {
				this.itemsElementNameField = value;
			}
		}
	}
	#pragma warning restore 1591
}
