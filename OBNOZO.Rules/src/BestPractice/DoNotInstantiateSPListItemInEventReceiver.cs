/*
 * Scans classes that derive from the receiver base types for any construction of SPListItem, and
 * reports each constructor call as its own notification on the assembly. The walk is nested: each
 * base type, then every type deriving from it, then each matching constructor instruction in that
 * type. Assemblies are not filtered by a SharePoint reference before the walk.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Best practice is to get the ListItem via properties.ListItem instead of instantiating the SPListItem in an EventReceiver.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC056002",
        DisplayName = "Do not instantiate SPListItem in Receiver",
        Description = "Do not instantiate an SPListItem object within an event receiver.",
        DefaultSeverity = Severity.ApplicationCritical,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not instantiate 'SPListItem' in {0}.",
        Resolution = "Do not instantiate an object of type 'Microsoft.SharePoint.SPListItem'. Best practise is to get these objects from the current context.",
        Links = new[] { "Best Practices with Event Receivers", "http://msdn.microsoft.com/en-us/library/ee724407.aspx" })]
    public class DoNotInstantiateSPListItemInEventReceiver : Rule<AssemblyFile>
    {
        // A class is scanned only if it derives from one of these names. SPListItem construction
        // in a helper class that a receiver calls is therefore not reported.
        private string[] baseTypes =
        {
            "Microsoft.SharePoint.SPFeatureReceiver", // Feature Receiver
            "Microsoft.SharePoint.SPItemEventReceiver", // Event Receiver
            "Microsoft.SharePoint.SPListEventReceiver", // Event Receiver
            "Microsoft.SharePoint.SPWebEventReceiver", // Event Receiver
            "Microsoft.SharePoint.SPEmailEventReceiver" // Event Receiver 
        };

        /// <summary>
        /// Visits the specified target.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            foreach (var baseType in baseTypes)
            {
                foreach (var td in assembly.TypesThatDerivesFromType(baseType).ToList())
                {
                    // Materialised so the instruction list is built once per type before any
                    // notification is raised.
                    var i = td.MethodInvocationInstructions("Microsoft.SharePoint.SPListItem", ".ctor").ToList();

                    foreach (var c in i)
                    {
                        // The message template has only {0}. string.Format ignores the extra
                        // td.Name argument, so the class name does not appear in the text.
                        var message = string.Format(this.MessageTemplate(), c.FormattedForMessage, td.Name);
                        Notify(assembly,
                               message,
                               c.ImproveSummary(assembly.GetSummary()),
                               notifications,
                               c.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
