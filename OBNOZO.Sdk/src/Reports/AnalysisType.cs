/*
 * Values after None are powers of two, so kinds combine by OR: Rules | Metrics is 3. The other
 * names the parts use for a kind (Rule, RulesReport, Metrik ...) share its value. The report
 * loader's composite analysis is the summary report's value, so loading for CompositeAnalysis,
 * CodeAnalysis, Custom or Comparison finds the summary, rules, metrics, dependencies and inventory
 * reports. The members stay sorted by value, and the order within a value matters: ToString picks
 * among equal values by a binary search over the members, and this order makes it return None,
 * Rules, Metrics, Dependencies, Inventory, Visitors and SummaryReport.
 */
namespace OBNOZO.Sdk.Reports
{
    public enum AnalysisType
    {
        NoType = 0,
        None = 0,
        RulesReport = 1,
        Rules = 1,
        Rule = 1,
        CodeCheck = 1,
        RuleAnalysis = 1,
        Syntax = 1,
        Metrics = 2,
        Metric = 2,
        MetricsReport = 2,
        Metrik = 2,
        SolutionAnalysis = 2,
        Dependency = 4,
        DependenciesReport = 4,
        Depend = 4,
        DeploymentAnalysis = 4,
        Dependencies = 4,
        Inventories = 8,
        InventoryReport = 8,
        Semantik = 8,
        Inventory = 8,
        LanguageSpecificAnalysis = 8,
        All = Rules | Metrics | Dependencies | Inventory,
        Visitors = 16,
        Visitor = 16,
        Settings = 32,
        CompositeAnalysis = 64,
        CodeAnalysis = 64,
        Custom = 64,
        Comparison = 64,
        SummaryReport = 64,
        Applikation = 64,
        Total = 64,
        RuleRize = 128,
        InventoryRize = 256
    }
}
