/*
 * Reports IRule as the rule interface type for its ServiceBinding base.
 */
using System;
using OBNOZO.Sdk.Rules;

internal sealed class RuleTypeProvider : ServiceBinding
{
    public RuleTypeProvider()
    {
    }
    internal override Type GetVisitorType()
    {
        return typeof(IRule);
    }
}
