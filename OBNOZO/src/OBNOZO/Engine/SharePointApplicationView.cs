/*
 * A HierarchyNode whose base constructor always receives null.
 */
namespace OBNOZO.Engine
{
    using OBNOZO.Engine.Ebc;

    public class SharePointApplicationView : HierarchyNode
    {
        public SharePointApplicationView()
            : base(null)
        {
        }
    }
}
