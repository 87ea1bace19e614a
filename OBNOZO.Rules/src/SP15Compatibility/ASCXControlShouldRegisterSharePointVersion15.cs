/*
 * Reports Register directives in .ascx user controls whose SharePoint assembly reference
 * CompatibilityHelper.GetRegisterTagsThatViolateSharePointVersion judges to violate version 15.
 * Each offending tag produces one notification naming the control, the version found on the tag
 * and the tag's assembly name. The notification is positioned at the tag's line, with suppression
 * taken from the control file.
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
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC156802",
        DisplayName = "Register SharePoint 15 Assemblies in ASCX Control", 
        Description = "ASCX Control should not register previous versions of Microsoft.SharePoint assemblies.",
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "ASCX Control '{0}' should register version 15.0 of Assembly '{2}' (current version: '{1}').", 
        Resolution = "The ASCX Control should register version 15.0 of SharePoint Assemblies. See sample below: \r\n" +
                     "<code><%@ Page ... \r\n" +
                     "... \r\n" +
                     "<%@ Assembly Name=\"Microsoft.Web.CommandUI, Version=<b>15.0.0.0</b>, Culture=neutral, PublicKeyToken=71e9bce111e9429c\" %> \r\n" +
                     "...</code>"
       )]
    public class ASCXControlShouldRegisterSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // The extension test is an exact, case-sensitive string comparison, so only files
            // whose FileExtension equals ".ascx" are checked here.
            if (target.FileExtension != ".ascx")
            {
                return;
            }
            // visit all register tags in the page
            foreach (ASPXRegisterTag tag in CompatibilityHelper.GetRegisterTagsThatViolateSharePointVersion(target, 15))
            {
                // {0} is the control's readable name, {1} the version found on the tag and {2} the
                // assembly name, in the order the template expects.
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, tag.AssemblyVersion, tag.AssemblyName);
                // GetSummaryWithLineInfo ties the notification to the tag's LineNumber.
                // Suppression is read from the control file as a whole.
                this.Notify(target, message, target.GetSummaryWithLineInfo(tag.LineNumber, 0), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
