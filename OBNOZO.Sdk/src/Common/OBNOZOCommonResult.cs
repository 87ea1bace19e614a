/*
 * Two result choices numbered from 1, so the default value 0 matches neither.
 */
namespace OBNOZO.Sdk.Common
{
    public enum OBNOZOCommonResult
    {
        OpenReport = 1,
        AddTasks = 2,
    }
}
