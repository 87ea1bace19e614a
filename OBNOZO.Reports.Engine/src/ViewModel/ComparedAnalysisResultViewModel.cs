/*
 * Presents one analysis run inside a comparison: its four issue counts, the number and list of
 * issues recorded as new or removed in its rule changes, its date and its position in the
 * comparison. The lists are rebuilt on every read. Each entry wraps a rule result together with
 * this object, so it can show the run's date and index.
 */
using System.Linq;
using OBNOZO.Engine.PortableSerializer.Comparison;

namespace OBNOZO.Reports.Engine.ViewModel
{
    public class ComparedAnalysisResultViewModel
    {
        private OBNOZOComparisonComparedAnalysisResult _analysisResult;
        private int _index = 0;

        public ComparedAnalysisResultViewModel(OBNOZOComparisonComparedAnalysisResult analysisResult) 
        {
            this._analysisResult = analysisResult;
        }

        public ComparedAnalysisResultViewModel(OBNOZOComparisonComparedAnalysisResult analysisResult, int index)
        {
            this._analysisResult = analysisResult;
            this._index = index;
        }

        /// <summary>
        /// The four counts map NumCrit, NumHigh, NumNormal and NumLow to the result's critical
        /// errors, errors, critical warnings and warnings.
        /// </summary>
        public int NumCrit
        {
            get { return this._analysisResult.NumberOfCriticalErrors; }
        }
        public int NumHigh
        {
            get { return this._analysisResult.NumberOfErrors; }
        }
        public int NumNormal
        {
            get { return this._analysisResult.NumberOfCriticalWarnings; }
        }
        public int NumLow
        {
            get { return this._analysisResult.NumberOfWarnings; }
        }

        public int NumIssFixed 
        {
            get 
            {
                // Fixed issues are the Removed entries, and a missing RuleChanges or Removed list
                // counts as zero.
                if (this._analysisResult.RuleChanges != null && this._analysisResult.RuleChanges.Removed != null)
                {
                    return this._analysisResult.RuleChanges.Removed.Count();
                }
                return 0;
            }
        }
        
        public int NumIssNew
        {
            get 
            {
                if (this._analysisResult.RuleChanges != null && this._analysisResult.RuleChanges.New != null)
                {
                    return this._analysisResult.RuleChanges.New.Count();
                }
                return 0;
            }
        }

        public RuleViolationResultViewModel[] IssNew 
        {
            get 
            {
                // Without changes an empty array is returned, never null.
                if (this._analysisResult.RuleChanges != null && this._analysisResult.RuleChanges.New != null)
                {
                    return this._analysisResult.RuleChanges.New.Select(newRuleResult => new RuleViolationResultViewModel(newRuleResult, this)).ToArray();
                }
                return new RuleViolationResultViewModel[0];
            }
        }
        public RuleViolationResultViewModel[] IssFixed
        {
            get
            {
                if (this._analysisResult.RuleChanges != null && this._analysisResult.RuleChanges.Removed != null)
                {
                    return this._analysisResult.RuleChanges.Removed.Select(revRes => new RuleViolationResultViewModel(revRes, this)).ToArray();
                }
                return new RuleViolationResultViewModel[0];
            }
        }

        public string AnalysisDate
        {
            // HH is the 24-hour clock, so 14:05:09 prints as 14:05:09. The
            // "/" is replaced by the current culture's date separator.
            get { return this._analysisResult.AnalysisDate.ToString("MM/dd/yyyy HH:mm:ss"); }
        }

        public int Index
        {
            get { return this._index; }
        }
    }
}
