/*
 * One box of a dependency diagram: the id that connections name and the label drawn in it.
 */
namespace OBNOZO.Reports.Engine.DiagramGenerator
{
    public class DiagramNode
    {
        public DiagramNode(string id, string label)
        {
            Id = id;
            Label = label;
        }

        public string Id { get; private set; }

        public string Label { get; private set; }
    }
}
