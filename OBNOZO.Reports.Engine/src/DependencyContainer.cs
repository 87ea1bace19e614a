/*
 * Two plain data holders for dependency diagrams: a container with an id and label that groups
 * other nodes, and a link whose Source and Target name the ids it connects. Neither checks its
 * values; any string, null included, is stored as given.
 */
namespace OBNOZO.Reports.Engine
{
    /// <summary>
    /// A container is a parent node for other nodes.
    /// </summary>
    public class DependencyContainer
    {
        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _label;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

    }

    /// <summary>
    /// Links a container to another node
    /// </summary>
    public class DependencyContainerLink
    {
        private string _source;
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        private string _target;
        public string Target
        {
            get { return _target; }
            set { _target = value; }
        }

        
    }
}
