/*
 * Reports every call to SPWeb.GetListFromUrl in an assembly, one notification per call
 * instruction. Each notification uses that instruction's own description and carries its
 * suppression info. Assemblies that do not reference a SharePoint assembly are skipped before any
 * instruction is searched.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;
using Mono.Cecil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050238"
        , DisplayName = @"Do not call SPWeb.GetListFromUrl. Use SPWeb.GetListFromWebPartPageUrl instead."
        , Description = @"SPWeb.GetListFromUrl gets the list that is associated with the first Web Part on the specified Web Parts page. Beginning in Windows SharePoint Services 3.0, use the GetListFromWebPartPageUrl method instead of this method."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"Replace calls to SPWeb.GetListFromUrl with SPWeb.GetListFromWebPartPageUrl. " + "\r\n" + 
            @"<strong>Bad Practice</strong> " + "\r\n" + 
            @"<code>SPWeb myWeb = SPContext.Current.Web; " + "\r\n" + 
            @"SPList myList = web.GetListFromUrl(""/sites/sitecollection/subsite/default.aspx""); " + "\r\n" + 
            @"</code>" + 
            @"<strong>Good Practice</strong> " + "\r\n" + 
            @"<code>SPWeb myWeb = SPContext.Current.Web; " + "\r\n" + 
            @"SPList myList = web.GetListFromWebPartPageUrl(""/sites/sitecollection/subsite/default.aspx""); " + "\r\n" + 
            @"</code>" 
        , Links = new String[] { "MSDN: SPWeb.GetListFromUrl method ", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spweb.getlistfromurl.aspx" }
        , Message = @"Do not call SPWeb.GetListFromUrl in {0}. Use SPWeb.GetListFromWebPartPageUrl instead.")]
    public class DoNotUseSPWebGetListFromUrl
        : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a SharePoint reference the assembly cannot call SPWeb, so the instruction
            // search is skipped entirely.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            // The matched instructions are copied into a list before any notification is raised. A
            // method that calls GetListFromUrl three times gives three notifications.
            foreach (var i in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPWeb", "GetListFromUrl").ToList())
            {
                string message = String.Format(this.MessageTemplate(), i.FormattedForMessage);
                // Placeholder {0} is filled with the instruction's formatted description. The
                // summary is refined with the instruction before Notify receives it.
                Notify(assembly, message, i.ImproveSummary(assembly.GetSummary()), notifications, i.GetSuppressMessageInfo());
            }
        }
    }
}
