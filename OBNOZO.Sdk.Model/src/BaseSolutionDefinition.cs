/*
 * Base of the solution manifest model. A solution is built up under whatever the loader hands it
 * (the application or another model item), so its parent is typed as object; the parent chain,
 * ParentApplication, ParentPackage and the OnBuildUp hook come from ChildItem. The solution sets
 * its name from its folder and its manifest file and folder during build-up.
 */
namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Base class of <see cref="SolutionDefinition"/>.
    /// </summary>
    public class BaseSolutionDefinition : ChildItem<object>
    {
        /// <summary>
        /// The name of the solution, taken from its folder.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Name { get; set; }

        /// <summary>
        /// The path of the solution's manifest.xml.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ManifestFile { get; protected set; }

        /// <summary>
        /// The folder of the solution's manifest.xml.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ManifestLocation { get; protected set; }
    }
}
