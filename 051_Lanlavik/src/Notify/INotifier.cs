namespace Lanlavik.Notify
{
    /// <summary>
    /// Traitement qui notifie son avancement à un <see cref="INotifiable{T}"/>.
    /// </summary>
    /// <typeparam name="T">Type des notifications.</typeparam>
    public interface INotifier<T>
    {
        /// <summary>
        /// Destinataire des notifications (peut être null).
        /// </summary>
        INotifiable<T> Notifiable { get; }
    }
}
