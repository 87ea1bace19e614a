/*
 * Reports calls that add or remove entries in an SPFeatureCollection, which is how code activates
 * and deactivates features. Visit makes two passes over the assembly, first for Add and then for
 * Remove, raising one notification per call instruction. As a result, all Add hits are reported
 * before any Remove hit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Microsoft.Win32;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC052101",
        DisplayName = "Do not activate or deactivate Features via API",
        Description = "Do not activate or deactivate Features in code via API. Consider using PowerShell or Feature Stapling.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] {"12", "14", "15", "16" },
        Message = "Do not activate or deactivate Features via API in {0}. Consider using PowerShell or Feature Stapling.",
        Resolution = "Remove calls to SPFeatureCollection.Add() and SPFeatureCollection.Remove() to activate or deactivate Features. Use PowerShell or Feature Stapling instead.\r\n<strong>Bad Practice</strong> \r\n<code>// code activates a feature in current web \r\nSPWeb currentWeb = SPContext.Current.Web; \r\ncurrentWeb.Features.Add(new Guid(\"{75bb640f-a94e-4893-819c-6ef5f14e1984}\"));</code>",
        Links = new string[] {"SPFeatureCollection class", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spfeaturecollection.aspx" })]
    public class DoNotActivateFeaturesViaAPI : Rule<AssemblyFile>
    {
        // Unlike most rules here, no SharePoint-reference check comes before the scan, so every
        // assembly is searched. An assembly without these calls simply yields no matches.
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Matching by type and name covers every Add overload. Each hit gets the same message
            // template, with its location in {0}.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPFeatureCollection", "Add").ToList<CodeInstruction>())
            {
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }

            // This second pass is identical apart from the method name. A method that both adds
            // and removes features gets one notification per call.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPFeatureCollection", "Remove").ToList<CodeInstruction>())
            {
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }
        }
    }
}
