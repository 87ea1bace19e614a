using System.ComponentModel;

namespace OBNOZO.Sdk.Visitor
{
    /// <summary>
    /// this group for unassigned notifications
    /// </summary>
    [Category("Misc")]
    [Description("Group for unassigned notifications.")]
    [VisitorGroupMetadata(Category = "Misc", Description = "Group for unassigned notifications.")]
    public class EmptyVisitorGroup : IVisitorGroup
    {
    }
}
