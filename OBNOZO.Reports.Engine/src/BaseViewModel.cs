/*
 * Empty abstract root for report view models; its protected constructor lets only subclasses be
 * created.
 */
namespace OBNOZO.Reports.Engine
{
    public abstract class BaseViewModel
    {
        protected BaseViewModel()
        {

        }

    }
}
