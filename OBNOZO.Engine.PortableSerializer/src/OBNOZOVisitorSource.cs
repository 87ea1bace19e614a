/*
 * Groups the four kinds of visitor definitions, rule, metric, dependency and inventory, using the
 * same array types as the analysis result; each array is null until assigned.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOVisitorSource
    {
        public SerializedRuleVisitor[] RuleVisitors;
        public SerializedMetricVisitor[] MetricVisitors;
        public SerializedDependencyVisitor[] DependencyVisitors;
        public SerializedInventoryVisitor[] InventoryVisitors;
    }
}
