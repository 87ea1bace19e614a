/*
 * Reports calls to SPWebApplication members whose names appear in the helper's lists of public
 * methods or public property setters. Visit returns early for assemblies without a SharePoint
 * reference. It then narrows the search to methods that use SPWebApplication and walks every
 * method reference inside them. It keeps only the references declared on SPWebApplication and
 * checks each called name against both lists independently.
 */
using OBNOZO.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(SupportabilityGroup),
    CheckId = "SPC030221",
    DisplayName = "Do not modify WebApplication settings via code",
    Description = "Do not change properties of the SPWebApplication object and do not call methods that modify the SPWebApplication configuration. " +
    "Such changes should be done only by the farm administrator or should be part of a deployment script e.g. with PowerShell.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not call {0} '{1}' of a SharePoint WebApplication in {2}. WebApplication should only be modified by an administrator or via PowerShell.",
    Resolution = "Remove the statement from the solution. Better modify WebApplication settings during the deployment of a solution e.g. via PowerShell."
    )]
  public class DoNotModifyWebAppSettings : Rule<AssemblyFile>
  {
    public override void Visit(AssemblyFile target, NotificationCollection notifications)
    {
      // Rule asserts the fact that no method modify the web app settings on the server.

      if (!target.AssemblyReferencesSharePointAssembly())
        return;

      // Get all methods using SPWebApplication
      IEnumerable<MethodDefinition> methodDefinitions = target.MethodsUsingType("Microsoft.SharePoint.Administration.SPWebApplication");
      // The outer loop covers only the methods returned for SPWebApplication. Every call inside
      // them is inspected, including calls to other types, which the declaring-type test below
      // drops.
      foreach (var md in methodDefinitions)
      {
        // Get all method calls of this method
        foreach (var possibleMember in md.AllMethodReferences())
        {
          // Get the type of the called method
          if ((possibleMember.Instruction.Operand as MethodReference).DeclaringType.FullNameMatches("Microsoft.SharePoint.Administration.SPWebApplication"))
          {
            // This is the IL name, so a property assignment shows up as its setter method
            // (set_Name for a property Name) and a method call as its plain name. Both lists are
            // matched against this same string.
            System.String methodName = (possibleMember.Instruction.Operand as MethodReference).Name;

            // Check if it is in the list of methods of SPWebApplication.
            // Only public methods are of interest
            if (SPWebApplicationHelper.GetPublicMethods().Contains(methodName))
            {
              // One call can yield two warnings, because the method check and the setter check are
              // separate ifs rather than an if/else. A name present in both lists is reported
              // twice.
              var message = string.Format(this.MessageTemplate(), "method", methodName, possibleMember.FormattedForMessage);
              // MT: "Do not call {0} '{1}' of a SharePoint WebApplication in {2}. WebApplication should only be modified by an administrator or via PowerShell."
              this.Notify(target, message, possibleMember.ImproveSummary(target.GetSummary()), notifications, possibleMember.GetSuppressMessageInfo());
            }

            // Check if it is an writeable property of SPWebApplication  
            // Only public properties are of interest
            if (SPWebApplicationHelper.GetPublicPropertySetters().Contains(methodName))
            {
              // Only the first placeholder differs from the method case, so the user sees
              // 'property' followed by the setter name as it appears in IL.
              var message = string.Format(this.MessageTemplate(), "property", methodName, possibleMember.FormattedForMessage);
              // MT: "Do not call {0} '{1}' of a SharePoint WebApplication in {2}. WebApplication should only be modified by an administrator or via PowerShell."
              this.Notify(target, message, possibleMember.ImproveSummary(target.GetSummary()), notifications, possibleMember.GetSuppressMessageInfo());
            }
          }
        }
      }
    }
  }
}
