/*
 * The element tree of an analysis result, saved as its own file of the project. The constructor
 * takes the tree from a result by reference; reading a project copies it back onto one, whose
 * UpdateReferences then restores the parent links.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOModellTreeResults
    {
        /// <summary>
        /// Leaves ModellTree null; XmlSerializer fills it in.
        /// </summary>
        public OBNOZOModellTreeResults()
        {
        }

        public OBNOZOModellTreeResults(OBNOZOAnalysisResult result)
        {
            this.ModellTree = result.ModellTree;
        }

        public SerializedSharePointApplication ModellTree { get; set; }
    }
}
