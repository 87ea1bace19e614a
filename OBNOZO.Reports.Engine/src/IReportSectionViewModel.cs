/*
 * Marks the view model a section template gets besides its report view model.
 */
namespace OBNOZO.Reports.Engine
{
    public interface IReportSectionViewModel
    {
    }
}
