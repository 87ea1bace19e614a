/*
 * Returns the anonymized form of a notification as a Notification.
 */
using OBNOZO.Sdk;

namespace OBNOZO.Sdk.Engine
{
    public interface IAnonymizer
    {
        Notification AnonymizeNotification(Notification notification);
    }
}
