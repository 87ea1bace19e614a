/*
 * Analyzer container labelled SPDepend that requires the dependency-analysis feature and runs
 * through AnalysisFactory's quick runner.
 */
using OBNOZO.Sdk;

using OBNOZO.Engine.Analysis;

namespace OBNOZO.Engine
{
    [Label("SPDepend")]
    public class DependenciesAnalyzer : AnalyzerContainer
    {
        public DependenciesAnalyzer()
            : base()
        {
            this.RequiredFeature = Tillstand.OBNOZOFeature.AnalysisWithDependencies;
        }

        internal override IReportEvents CreateRunner()
        {
            return AnalysisFactory.CreateQuick();
        }
    }
}
