/*
 * Reports construction of SPWeb objects inside classes derived from the receiver base types, after
 * first confirming that the assembly references a SharePoint assembly. For each base type the
 * deriving classes are walked. Each SPWeb constructor call found in them is reported as its own
 * notification on the assembly.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Best practice is to get the web via properties.OpenWeb() instead of instantiating the SPWeb in an EventReceiver.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC056004",
        DisplayName = "Do not instantiate SPWeb in Receiver",
        Description = "Do not instantiate an SPWeb object within an event receiver.",
        DefaultSeverity = Severity.ApplicationCritical,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not instantiate 'SPWeb' in {0}.",
        Resolution = "Do not instantiate an object of type 'Microsoft.SharePoint.SPWeb'. Best practise is to get these objects from the current context.",
        Links = new[] { "Best Practices with Event Receivers", "http://msdn.microsoft.com/en-us/library/ee724407.aspx" })]
    public class DoNotInstantiateSPWebInEventReceiver : Rule<AssemblyFile>
    {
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
            // Early exit: an assembly without a SharePoint reference gets no notifications, and
            // the type scan is skipped. The SPList, SPListItem and SPSite rules have no such
            // guard.
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            foreach (var baseType in baseTypes)
            {
                foreach (var td in assembly.TypesThatDerivesFromType(baseType).ToList())
                {
                    // Only constructor calls are matched. site.OpenWeb() and properties.OpenWeb()
                    // are ordinary method calls and are not reported.
                    var i = td.MethodInvocationInstructions("Microsoft.SharePoint.SPWeb", ".ctor").ToList();

                    foreach (var c in i)
                    {
                        // td.Name is supplied as a second argument, but the template uses {0}
                        // only, so the class name is left out of the message.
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
