namespace Lanlavik.Notify
{
    /// <summary>
    /// Base des traitements qui notifient leur avancement.
    /// </summary>
    /// <typeparam name="T">Type des notifications.</typeparam>
    public abstract class NotifierBase<T> : INotifier<T>
    {
        /// <summary>
        /// Destinataire des notifications (peut être null).
        /// </summary>
        public INotifiable<T> Notifiable { get; set; }
    }
}
