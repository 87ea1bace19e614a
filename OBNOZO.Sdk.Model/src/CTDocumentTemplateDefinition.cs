/*
 * Locates a document template entry inside its parent content type's manifest and gives its
 * identity for dependency tracking. GetSummary takes every file name from the parent's summary and
 * searches that same file, so the template is reported in the content type's file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model
{
	[Category("DocumentTemplate")]
	public class CTDocumentTemplateDefinition : CTFieldRefDefinition, IDependencyInformationProvider, IElementSummaryProvider
	{
		private const string XPathTemplate = "/ns:Elements/ns:ContentType[@ID='{1}']/ns:FieldRefs/ns:DocumentTemplate[@ID='{0}']";

		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			var contentTypeSummary = Parent.GetSummary(withLineInfo);
			var contentTypeLocalFilename = contentTypeSummary.TempFileName;

			// The source name drops the analysis root plus one separator, so root "C:\a" and file
			// "C:\a\x\e.xml" give "x\e.xml".
			var elementData = new ElementSummaryData(ParentPackage)
			{
				Name = this.Name,
				WspRelativeFileName = contentTypeSummary.WspRelativeFilename,
				WspRelativeSourceCodeFilename = contentTypeSummary.TempFileName.Substring(ParentApplication.AnalysisLocation.Length + 1),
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
                return new Dictionary<string, string> { };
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
		/// Case-insensitive suffix match on ID, so "abcd}" matches "{1234-ABCD}".
		/// </summary>
		public bool IsSameId(string id)
		{
			if(ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
				return true;
			return false;
		}
	}
}
