using Lanlavik.Data.Transfer;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Classe NotificationBase spécifique à la Migration de Base
	/// </summary>
	public class NotificationSchemaMigrationBdd : DataTransferNotificationBase
	{
		/// <summary>
		/// Retourne une chaîne qui représente l'objet courant.
		/// </summary>
		/// <returns>Une chaîne qui représente l'objet courant.</returns>
		public override string ToString()
		{
			// The text shown for a notification is only its Message.
			return Message;
		}
	}
}
