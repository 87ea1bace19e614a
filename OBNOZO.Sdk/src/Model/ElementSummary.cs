/*
 * Holds where an element found by the analysis lives: its name, file paths inside the package and
 * hive, line position, target and owning package. The main constructor copies everything once from
 * an ElementSummaryData, and the other constructors build that data from a package and a name.
 * After construction the line values can be moved with SetLineNumbers, and Id derives an
 * identifier from Name.
 */
using System;
using System.Collections.Generic;
#pragma warning disable 1591
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Represents an element that describes a SharePoint element.
    /// </summary>
    public class ElementSummary
    {
        /// <summary>
        /// Shared instance built from data with no package, so its package fields stay null and
        /// SolutionFilename returns the fixed error text.
        /// </summary>
        public static readonly ElementSummary Empty = new ElementSummary(new ElementSummaryData(null));

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ElementSummary"/> class.
        /// </summary>
        /// <param name="elementSummaryData">The data describing the element.</param>
        public ElementSummary(ElementSummaryData elementSummaryData)
        {
            // Name and the two file names are passed through OrEmptyStringIfNull; the other copied
            // strings are taken as they are.
            this.Name = elementSummaryData.Name.OrEmptyStringIfNull();
            this.HiveRelativeFilename = elementSummaryData.HiveRelativeFileName.OrEmptyStringIfNull();
            this.WspRelativeFilename = elementSummaryData.WspRelativeFileName.OrEmptyStringIfNull();

            // Falls back to the package file name when no separate source file is given; example:
            // WspRelativeFileName "Feature/elements.xml" and no source name gives
            // "Feature/elements.xml" for both.
            this.WspRelativeSourceCodeFilename = String.IsNullOrEmpty(elementSummaryData.WspRelativeSourceCodeFilename) ?
                this.WspRelativeFilename : elementSummaryData.WspRelativeSourceCodeFilename;

            // Without line information, line and position are both 0.
            LineNumber = elementSummaryData.LineInfo != null ? elementSummaryData.LineInfo.LineNumber : 0;
            LinePosition = elementSummaryData.LineInfo != null ? elementSummaryData.LineInfo.LinePosition : 0;

            Target = elementSummaryData.Target;
            PackageName = elementSummaryData.PackageName;
            PackageType = elementSummaryData.PackageType;
            PackageDeploymentPath = elementSummaryData.PackageDeploymentPath;
            PackageFolder = elementSummaryData.PackageFolder;
            TempFileName = elementSummaryData.TempFileName;
            SourceCodeLocation = elementSummaryData.SourceCodeLocation;
            // The source line starts equal to the XML line; SetLineNumbers sets both from the same
            // start line.
            SourceCodeLineNumber = LineNumber;

            // Always a fresh empty dictionary, never taken from the data.
            Properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Package fields come from parentPackage when it is not null; all other data stays unset.
        /// </summary>
        public ElementSummary(IPackage parentPackage, string name)
            : this(new ElementSummaryData(parentPackage)
            {
                Name = name
            }
            )
        {

        }

        /// <summary>
        /// Stores affectedProperty as Target.
        /// </summary>
        public ElementSummary(IPackage parentPackage, string name, string affectedProperty)
            : this(new ElementSummaryData(parentPackage)
            {
                Name = name,
                Target = affectedProperty
            }
            )
        {

        }


        public string HiveRelativeFilename { get; set; }

        public int LineNumber { get; set; }

        public int LinePosition { get; set; }

        /// <summary>
        /// The element source code file or location if available
        /// </summary>
        public string SourceCodeLocation { get; set; }

        /// <summary>
        /// The element source code line number if available
        /// </summary>
        public int SourceCodeLineNumber { get; set; }



        public string Name { get; set; }

        public Dictionary<String, String> Properties { get; set; }

        /// <summary>
        /// Internal setters: outside this assembly these values are set only through construction
        /// from ElementSummaryData.
        /// </summary>
        public string PackageName { get; internal set; }
        public string PackageType { get; internal set; }
        public string PackageDeploymentPath { get; internal set; }
        public string PackageFolder { get; internal set; }

        public string SolutionFilename
        {
            get
            {
                if (this.PackageName != null)
                    return PackageName;

                // A null PackageName, as for Empty or a summary built without a package, yields
                // this fixed text instead of null.
                return "Error: Solution null";
            }
        }

        public String Target { get; internal set; }

        /// <summary>
        /// Gets or sets the filename of the feature in the wsp.
        /// </summary>
        /// <value>The filename.</value>
        public string WspRelativeFilename { get; set; }

        /// <summary>
        /// Gets or sets the filename of the source code elements wsp relative.
        /// </summary>
        /// <value>The filename.</value>
        public string WspRelativeSourceCodeFilename { get; set; }

        /// <summary>
        /// If the element is stored in a temporary file then TempFileName
        /// is populated with the extracted file name
        /// </summary>
        public string TempFileName { get; set; }

        /// <summary>
        /// Example: Name "Lists/My Docs.xml" gives "Lists_My_Docs_xml"; backslashes and commas also
        /// become underscores.
        /// </summary>
        public string Id { get { return this.Name.Replace("/", "_").Replace("\\","_").Replace(".", "_").Replace(" ", "_").Replace(",", "_"); } }

        /// <summary>
        /// Only the start line and column are stored, the start line going to both LineNumber and
        /// SourceCodeLineNumber.
        /// </summary>
        public void SetLineNumbers(int startLine, int startColumn, int endLine, int endColumn)
        {
            this.LineNumber = startLine;
            this.LinePosition = startColumn;
            this.SourceCodeLineNumber = startLine;
        }
    }
}
#pragma warning restore 1591
