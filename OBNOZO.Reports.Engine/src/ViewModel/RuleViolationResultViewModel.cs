/*
 * Exposes one new or fixed rule violation from a comparison for display, passing its visitor,
 * severity, message and check ID through unchanged. AnalysisDate and Index are read from the
 * owning ComparedAnalysisResultViewModel, so every violation from the same run shows the same date
 * and index.
 */
using OBNOZO.Engine.PortableSerializer.Comparison;

namespace OBNOZO.Reports.Engine.ViewModel
{
    public class RuleViolationResultViewModel
    {
        private OBNOZORuleViolationResult _res;
        private ComparedAnalysisResultViewModel _comparedAnalysisResultViewModel;

        public RuleViolationResultViewModel(OBNOZORuleViolationResult res, ComparedAnalysisResultViewModel comparedAnalysisResultViewModel) 
        {
            this._res = res;
            this._comparedAnalysisResultViewModel = comparedAnalysisResultViewModel;
        }

        public string VisitorName 
        {
            get { return this._res.VisitorName; }
        }
        public string VisitorDisplayName
        {
            get { return this._res.VisitorDisplayName; }
        }
        public string VisitorCategoryName
        {
            get { return this._res.VisitorCategory; }
        }

        public string Severity
        {
            get { return this._res.VisitorSeverity; }
        }
        
        public string Message
        {
            get { return this._res.Message; }
        }
        /// <summary>
        /// The check ID and severity come from the result's visitor fields, VisitorCheckId and
        /// VisitorSeverity.
        /// </summary>
        public string CheckId
        {
            get { return this._res.VisitorCheckId; }
        }

        public string AnalysisDate
        {
            get { return this._comparedAnalysisResultViewModel.AnalysisDate; }
        }

        public int Index
        {
            get { return this._comparedAnalysisResultViewModel.Index; }
        }
    }
}
