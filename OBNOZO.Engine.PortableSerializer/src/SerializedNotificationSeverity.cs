/*
 * Lists notification severities with implicit values, starting at zero for None. CriticalError to
 * Informational carry the values 1 to 5 of the SDK's severities; Notification comes after them.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public enum SerializedNotificationSeverity
    {
        None,
        CriticalError,
        Error,
        CriticalWarning,
        Warning,
        Informational,
        Notification
    }

}
