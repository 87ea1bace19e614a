/*
 * Defines two analyzer containers that differ in the licence feature they require and the runner
 * they build. The full one requires AnalysisWithRules and builds its runner with
 * AnalysisFactory.CreateStandard, while the community one requires no feature and uses CreateLite.
 * OBNOZOWorker.ConfigureContainer later overwrites RequiredFeature with RunCommandLineTools.
 */
namespace OBNOZO.Engine
{
    using OBNOZO.Engine.ArgumentValidation;
    using OBNOZO.Engine.Ebc;
    using OBNOZO.Engine.Tillstand;

    /// <summary>
    /// The analyzer class which runs the sharepoint configuration analysis.
    /// </summary>
    [Label("SPCop")]
    public class RulesAnalyzer : AnalyzerContainer
    {
        /// <summary>
        /// Initializes a new instance of the RulesAnalyzer class.
        /// </summary>
        public RulesAnalyzer()
        {
            this.RequiredFeature = OBNOZOFeature.AnalysisWithRules;
        }

        internal override IReportEvents CreateRunner()
        {
            return AnalysisFactory.CreateStandard();
        }
    }

    [Label("SPCop")]
    public class RulesAnalyzerCommunity : AnalyzerContainer
    {
        public RulesAnalyzerCommunity()
        {
            // OBNOZOWorker lets this container get past its check only when the arguments ask for
            // help.
            this.RequiredFeature = OBNOZOFeature.None;
        }

        internal override IReportEvents CreateRunner()
        {
            return AnalysisFactory.CreateLite();
        }
    }
}
