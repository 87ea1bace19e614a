/*
 * Two assembly metrics count custom sign-on and membership provider classes in each deployed
 * assembly and report the total under the security category. Each Visit call stands alone: it
 * queries the assembly model, counts the matches and hands the number to Notify together with the
 * assembly.
 */
using Microsoft.SharePoint.Administration;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020252",
        DisplayName = "ISsoProvider Implementations", ShortName = "Pluggable SSO Provider", Description = "Counts the number of classes which implement Microsoft.SharePoint.Portal.SingleSignon.ISsoProvider",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfPluggableSSOProviders : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Matches types by the full name of the interface they implement, given as a string,
            // and passes the count on even when it is zero.
            var numberOf = assembly.TypesThatImplementInterface("Microsoft.SharePoint.Portal.SingleSignon.ISsoProvider").Count();

            this.Notify(assembly, numberOf, notifications);
        }
    }

    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020251",
        DisplayName = "MembershipProvider Implementations", ShortName = "Pluggable Authentication Provider", Description = "Counts the number of classes which implement System.Web.Security.MembershipProvider",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfPluggableAuthenticationProviders : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Uses derivation instead of interface implementation because MembershipProvider is a
            // class; an assembly with two provider classes yields 2.
            var numberOf = assembly.TypesThatDerivesFromType("System.Web.Security.MembershipProvider").Count();

            this.Notify(assembly, numberOf, notifications);
        }
    }
}
