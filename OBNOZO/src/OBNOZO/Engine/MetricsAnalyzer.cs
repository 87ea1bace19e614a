/*
 * Runs the metric analysis as an analyzer container that needs the AnalysisWithMetric feature and
 * gets its runner from AnalysisFactory.CreateDeep, where the inventory analyzer uses
 * CreateThorough instead.
 */
using System;


using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine
{
    /// <summary>
    /// This Object executes the metric analysis
    /// </summary>
    [Label("SPMetric")]
    public class MetricsAnalyzer : AnalyzerContainer
    {
        public MetricsAnalyzer()
        {
            this.RequiredFeature = OBNOZOFeature.AnalysisWithMetric;
        }

        #region Methods

        internal override IReportEvents CreateRunner()
        {
            return AnalysisFactory.CreateDeep();
        }

        #endregion
    }
}
