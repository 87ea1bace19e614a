/*
 * Mutable bag of values from which ElementSummary copies its fields once, in its constructor. The
 * constructor takes package details from the given package, and callers fill the rest with object
 * initializers; changes made afterwards do not reach summaries already built.
 */
#pragma warning disable 1591
using System.Xml;

namespace OBNOZO.Sdk.Model
{
    public class ElementSummaryData
    {
        public ElementSummaryData(IPackage parentPackage)
        {
            // With a null package the four package fields stay null, and ElementSummary carries
            // them over as null.
            if (parentPackage != null)
            {
                PackageName = parentPackage.PackageName;
                PackageType = parentPackage.PackageType;
                PackageDeploymentPath = parentPackage.PackageDeploymentPath;
                PackageFolder = parentPackage.PackageFolder;
            }
        }
        /// <summary>
        /// Gets or sets the hive relative filename.
        /// </summary>
        /// <value>The hive relative filename.</value>
        public string HiveRelativeFileName { get; set; }

        /// <summary>
        /// Gets or sets the line info.
        /// </summary>
        /// <value>The line info.</value>
        public IXmlLineInfo LineInfo { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the name of the solution filename.
        /// </summary>
        /// <value>The name of the solution filename.</value>
        public string PackageName { get; set; }

        /// <summary>
        /// Package fields are normally filled by the constructor from the parent package.
        /// </summary>
        public string PackageType { get; set; }

        public string PackageDeploymentPath { get; set; }

        public string PackageFolder { get; set; }

        /// <summary>
        /// Copied to ElementSummary.Target; the three-argument ElementSummary constructor puts the
        /// affected property name here.
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Gets or sets the WSP relative filename.
        /// </summary>
        /// <value>The WSP relative filename.</value>
        public string WspRelativeFileName { get; set; }

        /// <summary>
        /// Gets or sets the WSP relative source code filename.
        /// </summary>
        /// <value>The WSP relative source code filename.</value>
        public string WspRelativeSourceCodeFilename { get; set; }

        /// <summary>
        /// Gets or sets the temp file name.
        /// </summary>
        /// <value>The temp file name.</value>
        public string TempFileName { get; set; }

        /// <summary>
        /// Gets or sets the source code location.
        /// </summary>
        /// <value>The source code location.</value>
        public string SourceCodeLocation { get; set; }
    }
}
#pragma warning restore 1591
