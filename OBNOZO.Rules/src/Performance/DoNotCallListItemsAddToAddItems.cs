/*
 * Reports each call to SPListItemCollection.Add, the list.Items.Add() pattern. It raises one
 * notification per call instruction, with the call's location in the message.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC050221",
        DisplayName = "Do not call SPList.Items.Add",
        Description = "Do not call SPList.Items.Add. Use SPList.AddItem instead.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] {"12", "14", "15", "16" },
        Message = "Do not call SPList.Items.Add() in {0}. Use SPList.AddItem() instead.",
        Resolution = "Replace calls to SPList.Items.Add() with SPList.AddItem(). \r\n<strong>Bad Practice</strong> \r\n" +
                     "<code>SPWeb oWeb = SPContext.Current.Web; \r\nSPList oList = oWeb.Lists[\"Tasks\"]; \r\n<b>SPListItem oItem = oList.Items.Add(); \r\n</b>oItem[\"Title\"] = \"Title\"; \r\noItem.Update(); \r\n</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n<code>SPWeb oWeb = SPContext.Current.Web; \r\nSPList oList = oWeb.Lists[\"Tasks\"]; \r\n<b>SPListItem oItem = oList.AddItem(); \r\n</b>" +
                     "oItem[\"Title\"] = \"Title\"; \r\noItem.Update(); \r\n</code>",
        Links = new string[] {"MSDN: SPList.AddItem method", "https://msdn.microsoft.com/EN-US/library/microsoft.sharepoint.splist.additem.aspx", 
                              "StackExchange: SPList.Add() vs SPList.AddItem()", "http://sharepoint.stackexchange.com/questions/54958/splist-add-vs-splist-additem-sharepoint-2010" } )]
    public class DoNotCallListItemsAddToAddItems : Rule<AssemblyFile>
    {
        // There is no SharePoint-reference check and no ToList here. Every assembly is scanned,
        // and the matches are enumerated directly while notifications are raised.
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The match is on SPListItemCollection, so SPList.AddItem, which is declared on
            // SPList, is never reported. All Add overloads on the collection are reported.
            foreach (var partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPListItemCollection", "Add"))
            {
                // {0} in the Message template receives the call's formatted location.
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }
        }
    }
}
