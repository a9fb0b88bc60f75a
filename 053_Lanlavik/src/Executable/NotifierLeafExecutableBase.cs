using Lanlavik.Notify;

namespace Lanlavik.Executable
{
	/// <summary>
	/// Classe de base pour les exécutables feuilles qui permettent de notifier la progression
	/// </summary>
	/// <typeparam name="TNotification">Classe de notification</typeparam>
	public abstract class NotifierLeafExecutableBase<TNotification> : LeafExecutableBase, INotifier<TNotification>
		where TNotification : NotificationBase
	{
		#region INotifier<TProgress> Members

		/// <summary>
		/// Target that receives progress notifications; may be null.
		/// </summary>
		public INotifiable<TNotification> Notifiable { get; set; }

		#endregion
	}

	/// <summary>
	/// Classe de base pour les exécutables feuilles qui permettent de notifier la progression
	/// </summary>
	/// <typeparam name="TNotifiable">Classe de notifiable</typeparam>
	/// <typeparam name="TNotification">Classe de notification</typeparam>
	public abstract class NotifierLeafExecutableBase<TNotifiable, TNotification> : NotifierLeafExecutableBase<TNotification>
		where TNotifiable : NotifiableBase<TNotification>
		where TNotification :NotificationBase
	{
		#region INotifier<TProgress> Members

		/// <summary>
		/// Hides the base property with a typed one; both share the base storage.
		/// </summary>
		public new TNotifiable Notifiable
		{
			get { return base.Notifiable as TNotifiable; }
			set { base.Notifiable = value; }
		}

		#endregion
	}

}
