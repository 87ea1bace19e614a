/*
 * Reports Assembly directives in .ascx user controls whose SharePoint assembly version
 * CompatibilityHelper.GetAssemblyTagsThatViolateSharePointVersion judges to violate version 15.
 * Each offending tag produces one notification naming the control, the current version and the
 * assembly. The notification points to the tag's line and uses the control file's suppression
 * information.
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
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC156803",
        DisplayName = "Reference SharePoint 15 Assemblies in ASCX Control", 
        Description = "ASCX Controls should not reference previous versions of Microsoft.SharePoint assemblies.",
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "ASCX Control '{0}' should reference version 15.0 of Assembly '{2}' (current version: '{1}').", 
        Resolution = "The ASCX Control should reference version 15.0 of SharePoint Assemblies. See sample below: \r\n" +
                     "<code><%@ Page ... %> \r\n" +
                     "<%@ Register Tagprefix=\"SharePointWebControls\" Namespace=\"Microsoft.SharePoint.WebControls\" Assembly=\"Microsoft.SharePoint, <b>Version=15.0.0.0</b>, Culture=neutral, PublicKeyToken=...\" %> \r\n" +
                     "...</code>"
       )]
    public class ASCXControlShouldReferenceSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // Only files whose FileExtension is exactly ".ascx" get past this check. The
            // comparison is ordinal and case-sensitive.
            if (target.FileExtension != ".ascx")
            {
                return;
            }
            // The helper receives 15 as the required version and returns only the Assembly tags it
            // judges to violate it. An empty result produces no notifications.
            foreach (ASPXAssemblyTag assemblyTag in CompatibilityHelper.GetAssemblyTagsThatViolateSharePointVersion(target, 15))
            {
                // {1} receives the version currently on the tag and {2} the assembly name. The
                // template prints them as "(current version: ...)" and "Assembly '...'".
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, assemblyTag.AssemblyVersion, assemblyTag.AssemblyName);
                // Several offending tags in one control each produce a notification at their own
                // line.
                this.Notify(target, message, target.GetSummaryWithLineInfo(assemblyTag.LineNumber, 0), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
