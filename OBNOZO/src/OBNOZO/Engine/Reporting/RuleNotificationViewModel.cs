/*
 * Restricts construction to RuleNotification and adds no members of its own.
 */
using OBNOZO.Sdk;

namespace OBNOZO.Engine.Reporting
{
	public class RuleNotificationViewModel : NotificationViewModel
	{
		public RuleNotificationViewModel(RuleNotification notification) : base(notification)
		{
		}
	}

	
}
