/*
 * Flags every use of the string-keyed SPFieldCollection indexer in assemblies that reference
 * SharePoint. Visit skips other assemblies, collects the matching call instructions and raises one
 * notification per call. Each notification carries a formatted message, a summary and suppression
 * info taken from that instruction.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Performance
{
    // The Message template has a single {0} placeholder, which matches the one argument Visit
    // passes to string.Format.
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC050237",
        DisplayName = "Do not request SPField from SPFieldCollection by index. Use SPFieldCollection.GetField() instead.",
        Description = "Calling SPFieldCollection[] to retrieve a SPField in a web could fail if not the display name is used as argument. Better use SPWeb.Fields.GetField() which returns the field with the specified internal, display, or static name.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] {"12", "14", "15", "16" },
        Message = "Do not request SPField from SPFieldCollection by index in {0}. Use SPWeb.Fields.GetField() instead.",
        Resolution = "Replace calls to SPFieldCollection[] with SPFieldCollection.GetField(). SharePoint searches first by internal name; then, if necessary, by display name; finally, if necessary, by static name. \r\n<strong>Bad Practice</strong> \r\n" +
                     "<code>SPWeb myWeb = SPContext.Current.Web; \r\nSPField newField = web.Fields[\"FieldName\"]; // could fail if FieldName is not the display name \r\n</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n<code>SPWeb myWeb = SPContext.Current.Web; \r\nSPField newField = web.Fields.GetField(\"FieldName\"); \r\n</code>",
        Links = new string[] {
            "Sample Author: Field with name ... was not found - SPFieldCollection",
            "http://blog.example/2013/02/field-with-name-was-not-found.html",
            "MSDN: SPFieldCollection.GetField method",
            "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spfieldcollection.getfield.aspx" })]
    public class DoNotUseFieldCollectionByIndex : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // An assembly with no SharePoint reference cannot hold these calls, so it returns
            // before any scan and adds nothing to notifications.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The full signature names only the get_Item(System.String) getter, the fields["Name"]
            // form. ToList materializes all matches before the first notification is raised.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPField Microsoft.SharePoint.SPFieldCollection::get_Item(System.String)").ToList<CodeInstruction>())
            {
                // Fills the {0} slot of the template returned by this.MessageTemplate() with the call's
                // formatted location.
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                // There is one notification per call instruction, so two lookups in one method
                // give two notifications. Suppression info is read from the instruction rather
                // than from the assembly.
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }
        }
    }
}
