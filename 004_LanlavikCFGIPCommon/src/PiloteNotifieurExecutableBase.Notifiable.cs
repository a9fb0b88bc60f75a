using Lanlavik.Notify;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Classe mère générique des pilotes notifieurs exécutables.
	/// </summary>
	/// <typeparam name="TNotifiable">Le type du notifiable géré par le pilote.</typeparam>
	/// <typeparam name="TNotification">Le type des notifications.</typeparam>
	public abstract class PiloteNotifieurExecutableBase<TNotifiable, TNotification> : PiloteNotifieurExecutableBase<TNotification>
		where TNotifiable : NotifiableBase<TNotification>
		where TNotification : NotificationBase
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="identifiantTraitement">L'identifiant du traitement lié.</param>
		protected PiloteNotifieurExecutableBase(System.Guid identifiantTraitement)
			: base(identifiantTraitement)
		{
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Le notifiable géré par le pilote.
		/// </summary>
		public new TNotifiable Notifiable => (TNotifiable)base.Notifiable;
		#endregion
	}
}
