using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.Diagnostics;
using OBNOZO.Sdk;

namespace OBNOZO.Sdk.Model 
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/Spinner/Unit/UnitAbbreviation", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458475.aspx", Title="UnitAbbreviation Element")]
	public class UnitAbbreviationType
	{
		
		private string sequenceField;
		
		private string valueField;
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string Sequence {
			get {
				return this.sequenceField;
			}
			set {
				this.sequenceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
