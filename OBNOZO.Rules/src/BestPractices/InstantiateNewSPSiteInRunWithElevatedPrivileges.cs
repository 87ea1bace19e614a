/*
 * Flags elevated-privilege delegates that use SPSite without creating one. For each method, Visit
 * finds invocations of the CodeToRunElevated delegate and resolves the method the delegate points
 * at. It then looks at that body's used types and constructor calls. When the body uses SPSite but
 * calls no SPSite constructor, the delegate invocation is reported against the enclosing method.
 */
using System;
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.BestPractices
{
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050201",
        DisplayName = "Instantiate a new SPSite inside RunWithElevatedPrivileges",
        Description =
            "An SPSite object created outside the delegate can be referenced inside the delegate, however, the methods and property assessors of the object run with the privileges of the user context in which the objects were created, not with the elevated privileges.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" }, Message = "Instantiate a new SPSite inside RunWithElevatedPrivileges in {0}.",
        Resolution =
            "Instantiate a new SPSite inside RunWithElevatedPrivileges. \r\n<strong>Bad Practice</strong> \r\n<code>SPSite site = new SPSite(\"http://mysharepointsite\"); \r\nSPSecurity.RunWithElevatedPrivileges(delegate() \r\n{ \r\n  // This SPWeb will NOT have elevated privileges, because \"site\" does not \r\n  SPWeb notElevatedWeb = site.RootWeb;  \r\n}); \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>SPSite site = new SPSite(\"http://mysharepointsite\"); \r\n// additional code using the site object \r\nSPSecurity.RunWithElevatedPrivileges(delegate() \r\n{ \r\n  // Create a new elevated version of the same site collection object \r\n  using (SPSite elevatedSite = new SPSite(site.Id))     \r\n  { \r\n    SPWeb elevatedWeb = elevatedSite.RootWeb; \r\n    // perform elevated operations with elevatedWeb here. . . \r\n  } // SPSite object gets disposed automatically \r\n});  \r\n</code>",
        Links = new[]
        {
            "Using SPSite and SPWeb objects with RunWithElevatedPrivileges: Don't cross the borders",
            "http://blogs.technet.com/b/sharepointdevelopersupport/archive/2013/03/13/using-spsite-and-spweb-objects-with-runwithelevatedprivileges-don-t-cross-the-borders.aspx",
            "SPSecurity.RunWithElevatedPrivileges method",
            "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spsecurity.runwithelevatedprivileges.aspx"
        })]
    public class InstantiateNewSPSiteInRunWithElevatedPrivileges : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // A null AssemblyDefinition ends the visit early, before the message later reads the
            // assembly name from it.
            if (assembly.AssemblyDefinition == null)
            {
                return;
            }
            // Assemblies for which AssemblyReferencesSharePointAssembly is false are skipped as
            // well.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // get all code instructions which belong to an AssemblyDefinition
            foreach (var methodDefinition in assembly.AllMethodDefinitions())
            {
                // for all code instructions referencing a delegate which runs with elevated privileges
                foreach (
                    var methodInvokationInstruction in
                        methodDefinition.DelegateMethodInvocations("Microsoft.SharePoint.SPSecurity/CodeToRunElevated"))
                {
                    // get all used types of the referenced MethodDefintion, filter for SPSite and get all of them
                    var methodFromDelegate = methodInvokationInstruction.Instruction.GetMethodFromDelegate();
                    // When the delegate's target method cannot be resolved, that invocation is
                    // skipped, so it never yields a warning.
                    if (methodFromDelegate == null) continue;
                    // This lazy filter keeps only the exact full name Microsoft.SharePoint.SPSite,
                    // so a type with another name does not count even if it is related.
                    var spSiteAllUsedTypes =
                        methodFromDelegate.AllUsedTypes()
                            .Where(t => t.FullName.Equals("Microsoft.SharePoint.SPSite"));


                    // Both conditions must hold. A body that never touches SPSite passes, and so
                    // does a body that calls any SPSite constructor, even if it also uses an
                    // SPSite created outside the delegate.
                    if (spSiteAllUsedTypes.Any() &&
                        !methodFromDelegate.InstructionsThatInvokeMethodOnType("Microsoft.SharePoint.SPSite", ".ctor")
                            .Any())
                    {
                        // {0} is filled with the name of the method that invokes the delegate, not
                        // the delegate body's name.
                        var message = string.Format(this.MessageTemplate(), methodDefinition.Name, assembly.AssemblyDefinition.Name);

                        // Summary and suppression data come from the delegate invocation
                        // instruction, so a method with two offending delegates produces two
                        // notifications.
                        this.Notify(assembly, message,
                            methodInvokationInstruction.ImproveSummary(assembly.GetSummary()),
                            notifications, methodInvokationInstruction.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
