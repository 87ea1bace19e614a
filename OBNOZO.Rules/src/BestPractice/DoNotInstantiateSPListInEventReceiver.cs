/*
 * Reports every constructor call of SPList made inside classes that derive from one of five
 * receiver base types. For each base type in turn, the assembly's derived types are found and each
 * type's SPList constructor invocations are collected. Each invocation becomes a notification
 * naming the call site and the deriving class. No check that the assembly references SharePoint is
 * made before the scan.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Best practice is to get the list via site.OpenWeb().Lists[] instead of instantiating the SPList in an EventReceiver.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC056001",
        DisplayName = "Do not instantiate SPList in Receiver",
        Description = "Do not instantiate an SPList object within an event receiver.",
        DefaultSeverity = Severity.ApplicationCritical,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not instantiate 'SPList' in {0}, Type '{1}'.",
        Resolution = "Do not instantiate an object of type 'Microsoft.SharePoint.SPList' in EventReceiver. Best practise is to get these objects from the current context.",
        Links = new[] { "Best Practices with Event Receivers", "http://msdn.microsoft.com/en-us/library/ee724407.aspx" })]
    public class DoNotInstantiateSPListInEventReceiver : Rule<AssemblyFile>
    {
        // Base type full names that select which classes are scanned; adding a name extends the
        // scan to classes derived from it. The same five names are repeated in the sibling
        // receiver rules.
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
                    // Matches calls to any SPList .ctor in td's methods, since no signature is
                    // given. A list obtained from web.Lists[...] is not a constructor call and is
                    // not reported.
                    var i = td.MethodInvocationInstructions("Microsoft.SharePoint.SPList", ".ctor").ToList();

                    foreach (var c in i)
                    {
                        // Both placeholders are used here: {0} gets the call site and {1} the
                        // simple name of the receiver class.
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
