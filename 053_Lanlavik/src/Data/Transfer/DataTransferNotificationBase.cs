using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Notification émise au cours d'un transfert de données : un message et le résultat métier de l'étape.
	/// </summary>
	public class DataTransferNotificationBase : NotificationBase
	{
	}
}
