using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Notifieur composite exécutable des Schemas BDD.
	/// </summary>
	public class NotifieurCompositeExecutableSchemaMigrationBdd : NotifierCompositeExecutableBase<NotificationSchemaMigrationBdd>
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="notifiable">Le notifiable associé au notifieur.</param>
		public NotifieurCompositeExecutableSchemaMigrationBdd(NotifiableMigrationBdd notifiable)
		{
			// The cast gives the base class the notifiable as the notification interface it
			// expects.
			base.Notifiable = (INotifiable<NotificationSchemaMigrationBdd>)notifiable;
		}

		/// <summary>
		/// Génère la notification d'annulation.
		/// </summary>
		/// <returns>La notification d'annulation.</returns>
		protected override NotificationSchemaMigrationBdd GetCancellationNotification()
		{
			// Null means cancelling produces no notification.
			return null;
		}
	}
}
