/*
 * Abstract base that limits NotifiableLinkedToIdBase to data transfer notification types.
 */
using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
	public abstract class DataTransferNotifiableBase<T> : NotifiableLinkedToIdBase<T> where T : DataTransferNotificationBase
	{
		protected DataTransferNotifiableBase() { }
	}
}
