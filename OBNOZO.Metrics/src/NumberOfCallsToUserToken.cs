/*
 * Five metrics report security-relevant usage: four walk a deployed assembly and count uses of a
 * SharePoint or .NET member, and one counts a solution's assemblies bound for the global assembly
 * cache. Each Visit computes one number from the model and passes it, with the visited object, to
 * Notify, while the attribute supplies the check id, the message template and a default severity
 * of Warning.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using System;
using System.Linq;
using System.Linq.Expressions;

using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020203",
        DisplayName = "SPSite.SystemAccount", ShortName = "SPSite.SystemAccount",
        Description = "Counts the number of calls to Microsoft.SharePoint.SPSite.SystemAccount.UserToken to get the account of the system account in the site.",
        
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Assembly '{0}' contains {1} calls to Microsoft.SharePoint.SPSite.SystemAccount.UserToken", DefaultSeverity = Severity.Warning)]
    public class NumberOfCallsToUserToken : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Counts usages of the SystemAccount property on SPSite, matched by the declaring type
            // name and the property name.
            var numberOf = assembly.PropertyUsages("Microsoft.SharePoint.SPSite", "SystemAccount").Count();

            this.Notify(assembly, numberOf, notifications);
        }
        
    }


    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020202",
        DisplayName = "WindowsIdentity.Impersonate", ShortName = "Impersonate",
        Description = "Counts the number of calls to System.Security.Principal.WindowsIdentity.Impersonate.",
        
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Warning )]
    public class NumberOfImpersonate : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Identifies the target by declaring type and method name only, with no signature
            // given.
            var numberOf = assembly.MethodInvocations("System.Security.Principal.WindowsIdentity", "Impersonate").Count();

            this.Notify(assembly, numberOf, notifications);
        }
       
    }

    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020210",
        DisplayName = "SPUtility.SendEmail", ShortName = "SendEmail",
        Description = "Counts the number of calls to Microsoft.SharePoint.Utilities.SPUtility.SendEmail to send emails.",
        Message = "Assembly '{0}' contains {1} calls to Microsoft.SharePoint.Utilities.SPUtility.SendEmail",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Warning )]
    public class NumberOfSendEmail : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Uses the same name-based lookup as the other counters; each invocation that
            // MethodInvocations returns adds one to the total.
            var numberOf = assembly.MethodInvocations("Microsoft.SharePoint.Utilities.SPUtility", "SendEmail").Count();

            this.Notify(assembly, numberOf, notifications);
        }
    }

    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020201",
        DisplayName = "RunWithElevatedPrivileges", ShortName = "RunWithElevatedPrivileges",
        Description = "Counts the number of calls to Microsoft.SharePoint.SPSecurity.RunWithElevatedPrivileges to retrieve higher permissions.",
        Message = "Assembly '{0}' contains {1} calls to Microsoft.SharePoint.SPSecurity.RunWithElevatedPrivileges",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Warning)]
    public class NumberOfRunWithElevatedPrivileges : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Counts RunWithElevatedPrivileges invocations found in the assembly; the total is
            // reported under this check, which the attribute rates as Warning by default.
            var numberOf = assembly.MethodInvocations("Microsoft.SharePoint.SPSecurity", "RunWithElevatedPrivileges").Count();

            this.Notify(assembly, numberOf, notifications);
        }
    }

    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020101",
        DisplayName = "GAC Assemblies", ShortName = "GAC Assemblies",
        Description = "Counts the number of deployed assemblies to Global Assembly Cache.",
        Message = "Solution '{0}' deploys {1} assemblies to Global Assembly Cache",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Warning)]
    public class NumberOfGACAssemblies : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Keeps only the assemblies whose deployment target is GAC and skips every other
            // target; for example, three assemblies with two marked GAC give 2.
            var count = solution.Assemblies.Enum().Where(t => t.DeploymentTarget == SolutionDeploymentTargetType.GlobalAssemblyCache).Count();

            // Unlike the assembly metrics, also passes Notify a selector that returns the
            // solution's Name along with the count.
            this.Notify(solution, count, notifications, t => t.Name);
        }
    }
}
