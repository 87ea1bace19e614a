/*
 * Flags new SPSite objects created inside receiver classes, such as a site opened from
 * properties.WebUrl in the sample. Types deriving from each of five receiver bases are scanned.
 * Each SPSite constructor call in them becomes a separate notification against the assembly,
 * carrying a summary refined by that instruction and its suppression information. Only direct
 * construction counts, so a site reached through properties.OpenWeb().Site is never reported.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Best practice is to get the site via properties.OpenWeb().Site instead of instantiating the SPSite in an EventReceiver.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC056003",
        DisplayName = "Do not instantiate SPSite in Receiver",
        Description = "Do not instantiate an SPSite object within an event receiver.",
        DefaultSeverity = Severity.ApplicationCritical,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not instantiate new SPSite in {0} if the SPSite could be retrieved via the event properties.",
        Resolution = @"Do not instantiate an object of type 'Microsoft.SharePoint.SPSite'. Best practise is to get these objects from the current context. 
<strong>Bad Practice</strong> 
<code>public override void ItemDeleting(SPItemEventProperties properties) 
{ 
  using (SPSite site = new SPSite(properties.WebUrl)) 
  { 
    using (SPWeb web = site.OpenWeb()) 
    { 
      SPList list = web.Lists[properties.ListId]; 
      SPListItem item = list.GetItemByUniqueId(properties.ListItemId); 
      // Operate on an item. 
    } 
  } 
} 
</code> 
<strong>Good Practice</strong> 
<code>public override void ItemDeleting(SPItemEventProperties properties) 
{ 
  // Retrieve SPWeb and SPListItem from SPItemEventProperties instead of 
  // from a new instance of SPSite. 
  SPWeb web = properties.OpenWeb(); 
  // Operate on the SPWeb object. 
  SPListItem item = properties.ListItem; 
  // Operate on an item. 
} 
</code>",
        Links = new[] { "Best Practices with Event Receivers", "http://msdn.microsoft.com/en-us/library/ee724407.aspx" })]
    public class DoNotInstantiateSPSiteInEventReceiver : Rule<AssemblyFile>
    {
        // Receiver base types, matched by full name as written. Only classes derived from these
        // are examined, so SPSite construction elsewhere in the assembly is ignored by this rule.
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
                    // Every SPSite .ctor call counts regardless of its arguments. Wrapping the
                    // construction in a using block with proper disposal still produces a
                    // notification.
                    var i = td.MethodInvocationInstructions("Microsoft.SharePoint.SPSite", ".ctor").ToList();

                    foreach (var c in i)
                    {
                        // Only {0} exists in this template. td.Name is passed but string.Format
                        // drops it, so the message names the call site alone.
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
