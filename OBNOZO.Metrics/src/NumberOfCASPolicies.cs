/*
 * Reports, for each policy item, the number of permissions in its permission set.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(SecurityGroup), CheckId = "SPM020102", DisplayName = "CAS Policies", Description = "Counts the number of CAS policies.",
    SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfCASPolicies : Metric<PolicyItemDefinition>
    {
        public override void Visit(PolicyItemDefinition policyDefinition, NotificationCollection notifications)
        {
            // The value is the length of the IPermission array, so PermissionSet and that array
            // must not be null; an empty array reports 0.
            Notify<PolicyItemDefinition>(policyDefinition, policyDefinition.PermissionSet.IPermission.Length, notifications);
        }
    }
}
