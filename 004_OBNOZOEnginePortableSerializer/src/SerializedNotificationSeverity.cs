/*
 * Lists notification severities with implicit values, starting at zero for Unknown.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public enum SerializedNotificationSeverity
    {
        Unknown,
        CriticalError,
        Error,
        CriticalWarning,
        Warning,
        Information
    }

}
