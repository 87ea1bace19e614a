/*
 * Declares an empty marker type implementing IVisitorGroup whose attributes give the AppWeb File
 * Types report category and its description text.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("AppWeb File Types"), Description("Tells which types of files are deployed to the AppWeb as Modules.")]
    [VisitorGroupMetadata(Category = "AppWeb File Types", Description = "Tells which types of files are deployed to the AppWeb as Modules.")]
    public class AppWebFileTypesGroup : IVisitorGroup
    {
    }
}
