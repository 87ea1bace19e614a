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
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/Spinner/Unit", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458491.aspx", Title="Unit Element (Spinner)")]
	public class UnitType
	{
		
		private UnitAbbreviationType[] unitAbbreviationField;
		
		private string nameField;
		
		private decimal minimumValueField;
		
		private bool minimumValueFieldSpecified;
		
		private decimal maximumValueField;
		
		private bool maximumValueFieldSpecified;
		
		private string decimalDigitsField;
		
		private double intervalField;
		
		private bool intervalFieldSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("UnitAbbreviation")]
		public UnitAbbreviationType[] UnitAbbreviation {
			get {
				return this.unitAbbreviationField;
			}
			set {
				this.unitAbbreviationField = value;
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
		public decimal MinimumValue {
			get {
				return this.minimumValueField;
			}
			set {
				this.minimumValueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MinimumValueSpecified {
			get {
				return this.minimumValueFieldSpecified;
			}
			set {
				this.minimumValueFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal MaximumValue {
			get {
				return this.maximumValueField;
			}
			set {
				this.maximumValueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MaximumValueSpecified {
			get {
				return this.maximumValueFieldSpecified;
			}
			set {
				this.maximumValueFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string DecimalDigits {
			get {
				return this.decimalDigitsField;
			}
			set {
				this.decimalDigitsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public double Interval {
			get {
				return this.intervalField;
			}
			set {
				this.intervalField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IntervalSpecified {
			get {
				return this.intervalFieldSpecified;
			}
			set {
				this.intervalFieldSpecified = value;
			}
		}
	}
}
