/*
 * Notification type for data transfers; adds no members to DataTransferNotificationBase.
 */
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	public class Notification : DataTransferNotificationBase
	{
	}
}
