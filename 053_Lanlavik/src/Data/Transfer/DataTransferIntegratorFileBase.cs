/*
 * Integrator base for destinations that expose a directory. Integrate saves the whole container to
 * the destination's WorkDirectory through SaveTo, so derived classes need only their constructors.
 */
using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
	public abstract class DataTransferIntegratorFileBase<TDestination, TDefinition, TNotification> : DataTransferIntegratorBase<TDestination, TDefinition, TNotification>
		where TDestination : IDirectoryProvider, IVersionProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		protected DataTransferIntegratorFileBase(TDestination destination, TDefinition definition) : base(destination, definition) { }

		protected DataTransferIntegratorFileBase(TDestination destination) : base(destination) { }

		public override void Integrate(IDataTransferContainer container) => container.SaveTo(Destination.WorkDirectory);
	}
}
