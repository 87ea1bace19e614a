/*
 * Locates a field reference inside its content type's manifest and lists its display values and
 * identity for dependency tracking. Its location and file names all come from the parent content
 * type's summary, so it is reported in the parent's file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model
{
	[Category("FieldRefs")]
    [Description("FieldRef")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543225.aspx")]
	public class FieldRefInCTDefinition : CTFieldRefDefinition, IDependencyInformationProvider, IElementSummaryProvider
	{
		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
            // The path extends whatever XPath the parent reports, so the search follows the
            // parent's own location rule, and only {0} (this entry's ID) is filled in.
            string XPathTemplate = Parent.GetXPath() + "/ns:FieldRefs/ns:FieldRef[@ID='{0}']";

			// The parent's summary is requested with the same withLineInfo flag; when it is false,
			// no search runs here and a null-object location is stored.
			var contentTypeSummary = Parent.GetSummary(withLineInfo);
			var contentTypeLocalFilename = contentTypeSummary.TempFileName;

			var elementData = new ElementSummaryData(ParentPackage)
			{
				Name = this.Name,
				WspRelativeFileName = contentTypeSummary.WspRelativeFilename,
				WspRelativeSourceCodeFilename = contentTypeSummary.TempFileName.Substring (ParentApplication.AnalysisLocation.Length + 1),
				HiveRelativeFileName = contentTypeSummary.HiveRelativeFilename,
				LineInfo = withLineInfo ? Engine.Location.Find(contentTypeLocalFilename, string.Format(XPathTemplate, ID), affectedProperty) : new Engine.NulloXmlElementInfo()
			};

			elementData.TempFileName = contentTypeSummary.TempFileName;

			return new ElementSummary(elementData);
		}

		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties
		{
			get
			{
				// Hidden shows "FALSE" when the attribute was absent, not the unset enum value.
				return new Dictionary<string, string> {
					{ "DisplayName", LocalizedDisplayName },
					{ "Description", LocalizedDescription },
					{ "Hidden", HiddenSpecified ? Hidden.ToString() : "FALSE" },
				};
			}
		}

		[XmlIgnore]
		public string LocalizedDisplayName
		{
			get
			{ 
				return GetResourceString(DisplayName, DisplayName);
			}
		}

		[XmlIgnore]
		public string LocalizedDescription {
			get
			{ 
				return GetResourceString(this.Description, this.Description);
			}
		}

		public string UniqueIdentifier
		{
			get
			{
				// Unlike a document template or RemoveFieldRef, the parent content type's
				// identifier is one of the inputs.
				return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, ID, Name);
			}
		}

		public string ReadableElementName
		{
			get
			{
				// Falls back to ID when Name is null or empty.
				if(String.IsNullOrEmpty(Name))
					return ID;
				return Name;
			}
		}

		public bool IsSameId(string id)
		{
			if(ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
				return true;
			return false;
		}
    }
}
