/*
 * Turns a RemoveFieldRef entry of a content type into something the analysis can report on. It
 * gives a summary pointing at its place in the source file, an identifier for dependency tracking
 * and a readable name. The summary takes its file names from the parent's own summary, so Parent
 * must be set before GetSummary is called.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model.Extensions;
    
    
    [global::System.ComponentModel.DescriptionAttribute("RemoveFieldRef")]
    [global::System.ComponentModel.CategoryAttribute("RemoveFieldRefs")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543602.aspx")]
    public class AppWebRemoveFieldRefDefinition : AppWebCTFieldRefDefinition, IDependencyInformationProvider, IElementSummaryProvider {
        /// <summary>
        /// The parent summary supplies the package-relative, hive-relative and temp file names that
        /// this summary reuses.
        /// </summary>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var summary = this.Parent.GetSummary(withLineInfo);
            // The source code file name is the temp path with the analysis folder and the
            // following separator cut off: AnalysisLocation C:\work with TempFileName
            // C:\work\app\elements.xml gives app\elements.xml. Line info is looked up only when
            // withLineInfo is true, and the XPath points at the matching RemoveFieldRef inside
            // the FieldRefs of its parent content type.
            var data = new ElementSummaryData(ParentPackage)
            {
                Name = this.Name,
                WspRelativeFileName = summary.WspRelativeFilename,
                WspRelativeSourceCodeFilename = summary.TempFileName.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = summary.HiveRelativeFilename,
                LineInfo = withLineInfo ? Location.Find(summary.TempFileName, string.Format("/Elements/ContentType[@ID='{1}']/FieldRefs/RemoveFieldRef[@ID='{0}']", ID, Parent.ID), affectedProperty) : new NulloXmlElementInfo()
            };

            // Keeps the full temp path next to the shortened source file name.
            data.TempFileName = summary.TempFileName;
            return new ElementSummary(data);
        }

        /// <summary>
        /// Returns a new empty dictionary on every read, so entries added to it are never kept.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get { return new Dictionary<string, string>(); }
        }

        /// <summary>
        /// Built from both ID and Name by the dependency helper.
        /// </summary>
        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ID, this.Name); }
        }

        /// <summary>
        /// Falls back to ID when Name is null or empty.
        /// </summary>
        public string ReadableElementName
        {
            get { return (string.IsNullOrEmpty(this.Name) ? this.ID : this.Name); }
        }

        /// <summary>
        /// Suffix match ignoring case rather than equality: with ID "list-ABC", both "abc" and
        /// "list-abc" return true.
        /// </summary>
        public bool IsSameId(string id)
        {
            if (this.ID.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }
    }
}
