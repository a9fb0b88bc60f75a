using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Base des mises à niveau du contenu d'un conteneur de transfert, selon une définition.
	/// </summary>
	public abstract class DataTransferUpdaterBase<TDefinition, TNotification> : NotifierBase<TNotification>, IDataTransferUpdater
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		protected DataTransferUpdaterBase(TDefinition definition)
		{
			Definition = definition;
		}

		public TDefinition Definition { get; private set; }

		/// <summary>
		/// Met à niveau le conteneur.
		/// </summary>
		public void Update(IDataTransferContainer container)
		{
			UpdateContainer(container);
		}

		/// <summary>
		/// Mise à niveau propre à chaque format.
		/// </summary>
		protected abstract void UpdateContainer(IDataTransferContainer container);
	}
}
