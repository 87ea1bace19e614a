/*
 * Inventory analyzer container; it needs the AnalysisWithInventory feature and gets its runner
 * from AnalysisFactory.CreateThorough, where the metrics analyzer uses CreateDeep.
 */
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Analyzer for the inventory
    /// </summary>
    [Label("SPInventory")]
    public class InventoryAnalyzer : AnalyzerContainer
    {
        public InventoryAnalyzer()
        {
            this.RequiredFeature = OBNOZOFeature.AnalysisWithInventory;
        }

        internal override IReportEvents CreateRunner()
        {
            return AnalysisFactory.CreateThorough();
        }
    }
}
