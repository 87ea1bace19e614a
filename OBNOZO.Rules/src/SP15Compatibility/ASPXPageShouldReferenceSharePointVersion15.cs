/*
 * Reports Assembly directives in .aspx pages whose SharePoint assembly version
 * CompatibilityHelper.GetAssemblyTagsThatViolateSharePointVersion judges to violate version 15.
 * Each returned tag produces one notification naming the page, the version found and the assembly.
 * The notification is placed at the tag's line, with suppression taken from the page file.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId = "SPC156903",
        DisplayName = "Reference SharePoint 15 Assemblies in ASPX Page", 
        Description = "ASPX Pages should not reference previous versions of Microsoft.SharePoint assemblies.",
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "ASPX Page '{0}' should reference version 15.0 of Assembly '{2}' (current version: '{1}').", 
        Resolution = "The ASPX page should reference version 15.0 of SharePoint Assemblies. See sample below: \r\n" +
                     "<code><%@ Page ... \r\n" +
                     "... \r\n" +
                     "<%@ Assembly Name=\"Microsoft.Web.CommandUI, Version=<b>15.0.0.0</b>, Culture=neutral, PublicKeyToken=71e9bce111e9429c\" %> \r\n" +
                     "...</code>"
       )]
    public class ASPXPageShouldReferenceSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // The exact, case-sensitive comparison admits only files whose FileExtension equals
            // ".aspx". User controls are handled by the ASCX rules.
            if (target.FileExtension != ".aspx")
            {
                return;
            }
            // The target version 15 is passed to the helper, which decides which Assembly tags
            // violate it. A page without such tags yields nothing.
            foreach (ASPXAssemblyTag assemblyTag in CompatibilityHelper.GetAssemblyTagsThatViolateSharePointVersion(target, 15))
            {
                // {0} is the page name, {1} the version found on the tag and {2} the assembly
                // name, matching the template's placeholders.
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, assemblyTag.AssemblyVersion, assemblyTag.AssemblyName);
                // The summary carries the tag's line number, so each offending tag is reported at
                // its own position in the page.
                this.Notify(target, message, target.GetSummaryWithLineInfo(assemblyTag.LineNumber, 0), notifications, target.GetSuppressMessageInfo());
            }
        
        }
    }
}
