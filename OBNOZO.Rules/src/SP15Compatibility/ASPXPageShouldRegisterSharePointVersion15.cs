/*
 * Reports Register directives in .aspx pages whose SharePoint assembly
 * CompatibilityHelper.GetRegisterTagsThatViolateSharePointVersion judges to violate version 15.
 * Each returned tag produces one notification naming the file, the version found on the tag and
 * the assembly. Unlike the ASCX register rule, the notification target, summary, line information
 * and suppression all come from the tag's HTMLParsableFile, the file the tag was parsed from.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Model.Extensions;
using System;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId = "SPC156902",
        DisplayName = "Register SharePoint 15 Assemblies in ASPX Page", 
        Description = "ASPX Pages should not register previous versions of Microsoft.SharePoint assemblies.",
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "ASPX Page '{0}' should register version 15.0 of Assembly '{2}' (current version: '{1}').", 
        Resolution = "The ASPX page should register version 15.0 of SharePoint Assemblies. See sample below: \r\n" +
                     "<code><%@ Page ... %> \r\n" +
                     "<%@ Register Tagprefix=\"SharePointWebControls\" Namespace=\"Microsoft.SharePoint.WebControls\" Assembly=\"Microsoft.SharePoint, <b>Version=15.0.0.0</b>, Culture=neutral, PublicKeyToken=71e9bce111e9429c\" %> \r\n" +
                     "...</code>"

       )]
    public class ASPXPageShouldRegisterSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // The extension check is exact and case-sensitive, so only files whose FileExtension
            // equals ".aspx" continue.
            if (target.FileExtension != ".aspx")
            {
                return;
            }
            // visit all register tags in the page
            foreach (ASPXRegisterTag tag in CompatibilityHelper.GetRegisterTagsThatViolateSharePointVersion(target, 15))
            {
                // The readable name comes from the tag's HTMLParsableFile rather than from target,
                // so the message names the file that holds the Register directive.
                var message = string.Format(this.MessageTemplate(), tag.HTMLParsableFile.ReadableElementName, tag.AssemblyVersion, tag.AssemblyName);
                // The notification is raised against HTMLParsableFile, with its line information
                // and its suppression information, so a suppression on that file applies to this
                // tag.
                this.Notify(tag.HTMLParsableFile, message, tag.HTMLParsableFile.GetSummaryWithLineInfo(tag.LineNumber, 0), notifications, tag.HTMLParsableFile.GetSuppressMessageInfo());
            }
        }
    }
}
