using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Composite executable whose cancellation produces no notification.
	/// </summary>
	public abstract class DataTransferNotifierCompositeExecutableBase<T> : NotifierCompositeExecutableBase<T>
		where T : DataTransferNotificationBase
	{
		/// <summary>
		/// Method used to get cancellation notification
		/// </summary>
		/// <returns>Notification that's associated to cancellation</returns>
		protected override T GetCancellationNotification() => default;
	}
}
