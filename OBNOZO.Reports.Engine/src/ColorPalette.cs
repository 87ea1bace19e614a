/*
 * The main colour of each kind of analysis, as the report pages and section headers show it; the
 * lighter shades are ReportViewModel.ColorMainLight.
 */
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public static class ColorPalette
    {
        public static string GetBaseColor(AnalysisType analysisType)
        {
            switch (analysisType)
            {
                case AnalysisType.CodeCheck:
                    return "#f03323";
                case AnalysisType.Metrics:
                    return "#0277bd";
                case AnalysisType.Depend:
                    return "#f0ac00";
                case AnalysisType.Inventory:
                    return "#056863";
                default:
                    return "#666";
            }
        }
    }
}
