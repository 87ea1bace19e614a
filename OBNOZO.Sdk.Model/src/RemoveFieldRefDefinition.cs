/*
 * Locates a RemoveFieldRef entry within its parent content type's manifest and gives its name and
 * identity for dependency tracking, with no display properties. It reuses the parent's summary for
 * every file name, so the entry is reported inside the content type's file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model
{
	[Category("RemoveFieldRefs")]
    [Description("RemoveFieldRef")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543602.aspx")]
	public class RemoveFieldRefDefinition : CTFieldRefDefinition, IDependencyInformationProvider, IElementSummaryProvider
	{
		/// <summary>
		/// {1} is the parent content type ID and {0} this entry's ID, so the search only finds the
		/// entry under the FieldRefs of that content type.
		/// </summary>
		private const string XPathTemplate = "/ns:Elements/ns:ContentType[@ID='{1}']/ns:FieldRefs/ns:RemoveFieldRef[@ID='{0}']";

		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			// The parent's summary is requested with the same withLineInfo flag as this call.
			var contentTypeSummary = Parent.GetSummary(withLineInfo);
			var contentTypeLocalFilename = contentTypeSummary.TempFileName;

			var elementData = new ElementSummaryData(ParentPackage)
			{
				Name = this.Name,
				WspRelativeFileName = contentTypeSummary.WspRelativeFilename,
				WspRelativeSourceCodeFilename = contentTypeSummary.TempFileName.Substring (ParentApplication.AnalysisLocation.Length + 1),
				HiveRelativeFileName = contentTypeSummary.HiveRelativeFilename,
				LineInfo = withLineInfo ? Engine.Location.Find(contentTypeLocalFilename, string.Format(XPathTemplate, ID, Parent.ID), affectedProperty) : new Engine.NulloXmlElementInfo()
			};

			elementData.TempFileName = contentTypeSummary.TempFileName;

			return new ElementSummary(elementData);
		}

		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties
		{
			get
			{
                return new Dictionary<string, string>{};
			}
		}

		public string UniqueIdentifier
		{
			get
			{
				return DependencyHelper.MakeSafeUniqueIdentifier(this, ID, Name);
			}
		}

		public string ReadableElementName
		{
			get
			{
				if(String.IsNullOrEmpty(Name))
					return ID;
				return Name;
			}
		}

		/// <summary>
		/// Case-insensitive suffix match: a shorter id matches any ID that ends with it.
		/// </summary>
		public bool IsSameId(string id)
		{
			if(ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
				return true;
			return false;
		}
	}
}
