/*
 * Class attribute telling how an element appears in a dependency tree.
 */
using System;

namespace OBNOZO.Sdk
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DependencyInformationAttribute : Attribute
    {
        public bool OmitElementInTree { get; set; }

        public bool CanContainElements { get; set; }

        public bool OmitElementIfNoNotifications { get; set; }

    }
}
