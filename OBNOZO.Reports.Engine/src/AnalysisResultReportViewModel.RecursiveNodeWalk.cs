/*
 * Holds the analysis report view model and its depth-first walk, which yields a serialized node
 * before the nodes of each of its serialized trees, recursing into each of them.
 */
using OBNOZO.Engine.PortableSerializer;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Reports.Engine
{
    /// <summary>
    /// View model used to display an analysis report from an IWebAnalysisResult.
    /// </summary>
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        /// <summary>
        /// Gets an enumerator on the given serialized node and all serialized nodes below it.
        /// </summary>
        private IEnumerable<SerializedNode> EnumerateModelNodes(SerializedNode node)
        {
            yield return node;

            foreach (var serializedTree in node.SerializedTrees)
            {
                foreach (var serializedNode in serializedTree.SerializedNodes)
                {
                    // For root → child → grandchild, the walk yields root, child, grandchild in
                    // that order.
                    foreach (var recursiveSerializedNode in this.EnumerateModelNodes(serializedNode))
                    {
                        yield return recursiveSerializedNode;
                    }
                }
            }
        }
    }
}
