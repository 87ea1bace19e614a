namespace OBNOZO.Sdk.Model
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Web;
	using System.Xml.Serialization;
	using OBNOZO.Sdk;
	using OBNOZO.Sdk.Utilities;
	using OBNOZO.Sdk.Model.Extensions;
	using OBNOZO.Sdk.Engine;
	using OBNOZO.Sdk.Attributes;
	using System.CodeDom.Compiler;
	using System.Diagnostics;


	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Elements/ContentType/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Elements/ContentType/FieldRefs/RemoveFieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/List/MetaData/ContentTypes/ContentType/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/List/MetaData/ContentTypes/ContentType/FieldRefs/RemoveFieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/FieldRefs/RemoveFieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[Category("FieldRef")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543602.aspx", Title="RemoveFieldRef Element (ContentType)")]
	public class CTFieldRefDefinition
		: ChildItem<ContentTypeDefinition>
	{

		#region Fields

		private string defaultValueField;
		private string descriptionField;
		private string displayNameField;
		private string formatField;
		private TRUEFALSE filterableField;
		private bool filterableFieldSpecified;
		private TRUEFALSE filterableNoRecurrenceField;
		private bool filterableNoRecurrenceFieldSpecified;
		private TRUEFALSE fromBaseTypeField;
		private bool fromBaseTypeFieldSpecified;
		private TRUEFALSEorResource hiddenField;
		private bool hiddenFieldSpecified;
		private string idField;
		private TRUEFALSE lockedField;
		private bool lockedFieldSpecified;
		private string nameField;
		private string nodeField;
		private long numLinesField;
		private bool numLinesFieldSpecified;
		private TRUEFALSE readOnlyField;
		private bool readOnlyFieldSpecified;
		private TRUEFALSE readOnlyClientField;
		private bool readOnlyClientFieldSpecified;
		private TRUEFALSE requiredField;
		private bool requiredFieldSpecified;
		private TRUEFALSE sealedField;
		private bool sealedFieldSpecified;
		private TRUEFALSE showInDisplayFormField;
		private bool showInDisplayFormFieldSpecified;
		private TRUEFALSE showInEditFormField;
		private bool showInEditFormFieldSpecified;
		private TRUEFALSE showInFileDlgField;
		private bool showInFileDlgFieldSpecified;
		private TRUEFALSE showInListSettingsField;
		private bool showInListSettingsFieldSpecified;
		private TRUEFALSE showInNewFormField;
		private bool showInNewFormFieldSpecified;
		private TRUEFALSE sortableField;
		private bool sortableFieldSpecified;
		private string customizationField;
		private string pIAttributeField;
		private string pITargetField;
		private string primaryPIAttributeField;
		private string primaryPITargetField;
		private string aggregationField;

		#endregion

		#region Properties

		[XmlAttributeAttribute()]
		public string DefaultValue
		{
			get
			{
				return this.defaultValueField;
			}
			set
			{
				this.defaultValueField = value;
			}
		}

		[XmlAttributeAttribute()]
		[LocalizableProperty()]
		public string Description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		[XmlAttributeAttribute()]
		[LocalizableProperty()]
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

		[XmlAttributeAttribute()]
		public string Format
		{
			get
			{
				return this.formatField;
			}
			set
			{
				this.formatField = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Filterable
		{
			get
			{
				return this.filterableField;
			}
			set
			{
				this.filterableField = value;
			}
		}

		[XmlIgnore]
		public bool FilterableSpecified
		{
			get
			{
				return this.filterableFieldSpecified;
			}
			set
			{
				this.filterableFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE FilterableNoRecurrence
		{
			get
			{
				return this.filterableNoRecurrenceField;
			}
			set
			{
				this.filterableNoRecurrenceField = value;
			}
		}

		[XmlIgnore]
		public bool FilterableNoRecurrenceSpecified
		{
			get
			{
				return this.filterableNoRecurrenceFieldSpecified;
			}
			set
			{
				this.filterableNoRecurrenceFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE FromBaseType
		{
			get
			{
				return this.fromBaseTypeField;
			}
			set
			{
				this.fromBaseTypeField = value;
			}
		}

		[XmlIgnore]
		public bool FromBaseTypeSpecified
		{
			get
			{
				return this.fromBaseTypeFieldSpecified;
			}
			set
			{
				this.fromBaseTypeFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSEorResource Hidden
		{
			get
			{
				return this.hiddenField;
			}
			set
			{
				this.hiddenField = value;
			}
		}

		[XmlIgnore]
		public bool HiddenSpecified
		{
			get
			{
				return this.hiddenFieldSpecified;
			}
			set
			{
				this.hiddenFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public string ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Locked
		{
			get
			{
				return this.lockedField;
			}
			set
			{
				this.lockedField = value;
			}
		}

		[XmlIgnore]
		public bool LockedSpecified
		{
			get
			{
				return this.lockedFieldSpecified;
			}
			set
			{
				this.lockedFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public string Name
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

		[XmlAttributeAttribute()]
		public string Node
		{
			get
			{
				return this.nodeField;
			}
			set
			{
				this.nodeField = value;
			}
		}

		[XmlAttributeAttribute()]
		public long NumLines
		{
			get
			{
				return this.numLinesField;
			}
			set
			{
				this.numLinesField = value;
			}
		}

		[XmlIgnore]
		public bool NumLinesSpecified
		{
			get
			{
				return this.numLinesFieldSpecified;
			}
			set
			{
				this.numLinesFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ReadOnly
		{
			get
			{
				return this.readOnlyField;
			}
			set
			{
				this.readOnlyField = value;
			}
		}

		[XmlIgnore]
		public bool ReadOnlySpecified
		{
			get
			{
				return this.readOnlyFieldSpecified;
			}
			set
			{
				this.readOnlyFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ReadOnlyClient
		{
			get
			{
				return this.readOnlyClientField;
			}
			set
			{
				this.readOnlyClientField = value;
			}
		}

		[XmlIgnore]
		public bool ReadOnlyClientSpecified
		{
			get
			{
				return this.readOnlyClientFieldSpecified;
			}
			set
			{
				this.readOnlyClientFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Required
		{
			get
			{
				return this.requiredField;
			}
			set
			{
				this.requiredField = value;
			}
		}

		[XmlIgnore]
		public bool RequiredSpecified
		{
			get
			{
				return this.requiredFieldSpecified;
			}
			set
			{
				this.requiredFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Sealed
		{
			get
			{
				return this.sealedField;
			}
			set
			{
				this.sealedField = value;
			}
		}

		[XmlIgnore]
		public bool SealedSpecified
		{
			get
			{
				return this.sealedFieldSpecified;
			}
			set
			{
				this.sealedFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ShowInDisplayForm
		{
			get
			{
				return this.showInDisplayFormField;
			}
			set
			{
				this.showInDisplayFormField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInDisplayFormSpecified
		{
			get
			{
				return this.showInDisplayFormFieldSpecified;
			}
			set
			{
				this.showInDisplayFormFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ShowInEditForm
		{
			get
			{
				return this.showInEditFormField;
			}
			set
			{
				this.showInEditFormField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInEditFormSpecified
		{
			get
			{
				return this.showInEditFormFieldSpecified;
			}
			set
			{
				this.showInEditFormFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ShowInFileDlg
		{
			get
			{
				return this.showInFileDlgField;
			}
			set
			{
				this.showInFileDlgField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInFileDlgSpecified
		{
			get
			{
				return this.showInFileDlgFieldSpecified;
			}
			set
			{
				this.showInFileDlgFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ShowInListSettings
		{
			get
			{
				return this.showInListSettingsField;
			}
			set
			{
				this.showInListSettingsField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInListSettingsSpecified
		{
			get
			{
				return this.showInListSettingsFieldSpecified;
			}
			set
			{
				this.showInListSettingsFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE ShowInNewForm
		{
			get
			{
				return this.showInNewFormField;
			}
			set
			{
				this.showInNewFormField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInNewFormSpecified
		{
			get
			{
				return this.showInNewFormFieldSpecified;
			}
			set
			{
				this.showInNewFormFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public TRUEFALSE Sortable
		{
			get
			{
				return this.sortableField;
			}
			set
			{
				this.sortableField = value;
			}
		}

		[XmlIgnore]
		public bool SortableSpecified
		{
			get
			{
				return this.sortableFieldSpecified;
			}
			set
			{
				this.sortableFieldSpecified = value;
			}
		}

		[XmlAttributeAttribute()]
		public string Customization
		{
			get
			{
				return this.customizationField;
			}
			set
			{
				this.customizationField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string PIAttribute
		{
			get
			{
				return this.pIAttributeField;
			}
			set
			{
				this.pIAttributeField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string PITarget
		{
			get
			{
				return this.pITargetField;
			}
			set
			{
				this.pITargetField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string PrimaryPIAttribute
		{
			get
			{
				return this.primaryPIAttributeField;
			}
			set
			{
				this.primaryPIAttributeField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string PrimaryPITarget
		{
			get
			{
				return this.primaryPITargetField;
			}
			set
			{
				this.primaryPITargetField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string Aggregation
		{
			get
			{
				return this.aggregationField;
			}
			set
			{
				this.aggregationField = value;
			}
		}

		#endregion

	}
}
