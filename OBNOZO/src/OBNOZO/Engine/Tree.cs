/*
 * Holds a name and a list of HierarchyNode. The constructor sets an empty list, so Nodes is null
 * only if a caller assigns null.
 */
using System.Collections.Generic;

namespace OBNOZO.Engine
{
    public class Tree
    {
        private string _name;
        private List<HierarchyNode> _nodes;

        public Tree()
        {
            this.Nodes = new List<HierarchyNode>();
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<HierarchyNode> Nodes
        {
            get { return _nodes; }
            set { _nodes = value; }
        }



    }
}
