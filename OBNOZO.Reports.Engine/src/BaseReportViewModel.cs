/*
 * Abstract base for report sections, adding the IReportViewModel members each section supplies:
 * index, header text, exception count, main color.
 */
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public abstract class BaseReportViewModel : BaseViewModel, IReportViewModel
    {
       
        public abstract int SectionIndex { get; set; }


        public abstract string SectionHeaderInfo { get; }

        public abstract int ExceptionsCount { get; }

        public abstract string ColorMain { get; }
        protected BaseReportViewModel()
        {

        }


    }
}
