/*
 * Node of the folder tree: a named group of results with optional children. Results starts empty
 * and SubClusters starts null.
 */
using OBNOZO.Engine.PortableSerializer.Comparison;
using System.Collections.Generic;

namespace OBNOZO.Engine.Compare
{
    public class Cluster
    {
        public Cluster()
        {
            Results = new List<ComparableAnalysisResult>();
        }

        public List<ComparableAnalysisResult> Results { get; set; }

        public string Name { get; set; }

        public List<Cluster> SubClusters { get; set; }
    }
}
