using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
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
	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms469179.aspx", Title = "Control Element (Delegate Control)")]
	[Category("DelegateControls")]
	[Description("DelegateControl")]
	[XPath("/Elements/Control", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms469179.aspx")]
	public class DelegateControlDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider
	{
		private const string XPathTemplate = "/ns:Elements/ns:Control[@Id='{0}']";

		private SimplePropertyDefinition[] propertyField;

		private string[] textField;

		private int sequenceField;

		private bool sequenceFieldSpecified;

		private string idField;

		private string controlAssemblyField;

		private string controlClassField;

		private string controlSrcField;

		public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			return BuildSummary(Id, string.Format(XPathTemplate, Id), affectedProperty, withLineInfo);
		}

		[XmlIgnore]
		public string UniqueIdentifier
		{
			get
			{
				return DependencyHelper.MakeSafeUniqueIdentifier(this
                , Parent.Parent.UniqueIdentifier
				, Id
				, Sequence.ToString());
			}
		}

		public bool IsSameId(string id)
		{
			if(id == Id)
				return true;
			return false;
		}

		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties
		{
			get
			{
                if (!string.IsNullOrEmpty (ControlAssembly))
                    return new Dictionary<string, string> {
					    { "Id", Id },
					    { "ControlAssembly", ControlAssembly },
					    { "ControlClass", ControlClass },
					    { "Sequence", SequenceSpecified ? Sequence.ToString() : string.Empty },
				    };
                else
                    return new Dictionary<string, string> {
                        { "Id", Id },
                        { "ControlSrc", ControlSrc },
                        { "Sequence", SequenceSpecified ? Sequence.ToString() : string.Empty },
                    };
			}
		}

		[XmlElement ("Property")]
		public SimplePropertyDefinition[] Property {
			get {
				return this.propertyField;
			}
			set {
				this.propertyField = value;
			}
		}

		[XmlText]
		public string[] Text {
			get {
				return this.textField;
			}
			set {
				this.textField = value;
			}
		}

		[XmlAttribute]
		public int Sequence {
			get {
				return this.sequenceField;
			}
			set {
				this.sequenceField = value;
			}
		}

		[XmlIgnore]
		public bool SequenceSpecified {
			get {
				return this.sequenceFieldSpecified;
			}
			set {
				this.sequenceFieldSpecified = value;
			}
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
		public string ControlAssembly {
			get {
				return this.controlAssemblyField;
			}
			set {
				this.controlAssemblyField = value;
			}
		}

		[XmlAttribute]
		public string ControlClass {
			get {
				return this.controlClassField;
			}
			set {
				this.controlClassField = value;
			}
		}

		[XmlAttribute]
		public string ControlSrc {
			get {
				return this.controlSrcField;
			}
			set {
				this.controlSrcField = value;
			}
		}
	}
}
