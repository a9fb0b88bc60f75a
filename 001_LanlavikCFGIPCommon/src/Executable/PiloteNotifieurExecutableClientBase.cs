using Lanlavik.Executable;
using Lanlavik.Notify;
using System;

namespace Lanlavik.CFGIP.Common.Executable
{
	/// <summary>
	/// Classe de base pour piloter un objet <see cref="IExecutable"/>.
	/// </summary>
	/// <typeparam name="TNotification">Type de la notification passée à l'objet notifiable.</typeparam>
	public abstract class PiloteNotifieurExecutableClientBase<TNotification>
		: PiloteNotifieurExecutableBase<TNotification>, IExecutableProvider
		where TNotification : NotificationBase, new()
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe.
		/// </summary>
		/// <param name="identifiantTraitement">Identifiant du traitement pour lequel on met à jour la progression.</param>
		protected PiloteNotifieurExecutableClientBase(Guid identifiantTraitement)
			: base(identifiantTraitement) { }

		/// <summary>
		/// Initialise une nouvelle instance de la classe.
		/// </summary>
		/// <param name="identifiantTraitement">Identifiant du traitement pour lequel on met à jour la progression.</param>
		/// <param name="notifiable">Objet notifiable mis à jour par le gestionnaire.</param>
		protected PiloteNotifieurExecutableClientBase(Guid identifiantTraitement, INotifiable<TNotification> notifiable)
			: base(identifiantTraitement, notifiable) { }

		/// <summary>
		/// Obtient l'objet implémentant <see cref="IExecutable"/> à piloter.
		/// </summary>
		/// <returns>L'objet implémentant <see cref="IExecutable"/> à piloter.</returns>
		public abstract IExecutable ObtenirExecutable();

		/// <summary>
		/// Obtient le fournisseur de l'objet implémentant <see cref="IExecutable"/> à piloter.
		/// </summary>
		/// <returns>Le fournisseur de l'objet implémentant <see cref="IExecutable"/> à piloter.</returns>
		protected sealed override IExecutableProvider ObtenirFournisseurExecutable()
		{
			// The subclass supplies the executable through ObtenirExecutable, so the base class
			// always gets this instance as its provider; sealed so a further subclass cannot
			// replace it.
			return this;
		}
	}
}
